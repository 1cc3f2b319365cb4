using UnityEngine;

public class TochGo : MonoBehaviour
{
    public GameObject EsterEggPage;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Closes the easter egg page; meant for a button.
    /// </summary>
    public void TouchToGO()
    {
        EsterEggPage.SetActive(false);
    }
}
