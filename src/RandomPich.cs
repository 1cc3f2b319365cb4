using UnityEngine;

public class RandomPich : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Set once at Start, so each instance keeps its own random pitch.
        gameObject.GetComponent<AudioSource>().pitch = Random.Range(0.8f, 1.2f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
