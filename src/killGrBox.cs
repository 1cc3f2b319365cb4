/*
 * Sends the box back to RespawnPoint with a particle while a GrBox-tagged collider is inside this
 * trigger, and only the enter callback also plays the sound. Both callbacks move the assigned box,
 * not the collider that touched the trigger.
 */
using UnityEngine;

public class killGrBox : MonoBehaviour
{
    public GameObject box;
    public GameObject RespawnPoint;
    public GameObject particl;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerStay2D(Collider2D other) {
        if (other.tag == "GrBox") {
            Instantiate(particl, box.transform.position, box.transform.rotation);
            box.transform.position = RespawnPoint.transform.position;
        }
    }
    private void OnTriggerEnter2D(Collider2D other) {
        if (other.tag == "GrBox") {
            Instantiate(particl, box.transform.position, box.transform.rotation);
            GetComponent<AudioSource>().Play();
            box.transform.position = RespawnPoint.transform.position;
        }
    }
}
