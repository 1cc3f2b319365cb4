using UnityEngine;

public class TaleSave : MonoBehaviour
{
    public GameObject TaleFlw;
    private int TaleFlwnum;
    // Start is called before the first frame update
    void Start()
    {
        // An unset key reads as 0, so the tale stays hidden on a first run.
        TaleFlwnum = PlayerPrefs.GetInt("TaleFlow");
        if (TaleFlwnum == 1)
        {
            TaleFlw.SetActive(true);     
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Any collider entering saves the flag; it takes effect on the next Start.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        PlayerPrefs.SetInt("TaleFlow", 1);
    }
}
