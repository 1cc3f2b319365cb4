using UnityEngine;

public class playSound : MonoBehaviour
{
    public GameObject soundd;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void PlySound()
    {
        // Pitch varies from 0.9 to 1.2 on each press.
        soundd.GetComponent<AudioSource>().pitch = Random.Range(0.9f, 1.2f);
        soundd.GetComponent<AudioSource>().Play();
    }
}
