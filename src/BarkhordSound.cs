using UnityEngine;

public class BarkhordSound : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Random pitch and low volume make repeated hits sound different.
        GetComponent<AudioSource>().pitch = Random.Range(0.6f, 2f);
        GetComponent<AudioSource>().volume = Random.Range(0.004f, 0.01f);
        GetComponent<AudioSource>().Play();
    }

}
