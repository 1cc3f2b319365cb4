using UnityEngine;

public class ShowImageAfterDemo : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject screin;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Shows screin; meant for a button event.
    /// </summary>
    public void PlayeScren()
    {

        screin.SetActive(true);
    }
}
