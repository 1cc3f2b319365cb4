using UnityEngine;

public class Brkhord2 : MonoBehaviour
{
    public float PichMin;
    public float PichMax;
    public float VulMin;
    public float VulMax;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Random.Range on floats includes both ends; with min equal to max the value is fixed.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D collision)
    {
        GetComponent<AudioSource>().pitch = Random.Range(PichMin, PichMax);
        GetComponent<AudioSource>().volume = Random.Range(VulMin, VulMax);
        GetComponent<AudioSource>().Play();
    }

}
