/*
 * Enables the AudioReverbFilter on two linked objects while an object tagged Player is inside this
 * trigger, and disables them when it leaves.
 */
using UnityEngine;

public class Reverb : MonoBehaviour
{
    public GameObject one;
    public GameObject two;
    public bool reverb;
    // Start is called before the first frame update
    void Start()
    {
        reverb = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerStay2D(Collider2D other)
    {
        // The reverb flag makes the enabling run once per stay, not on every physics step.
        if (other.tag=="Player"&& reverb==false)
        {
            one.GetComponent<AudioReverbFilter>().enabled = true;
            two.GetComponent<AudioReverbFilter>().enabled = true;
            reverb = true;

        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag=="Player")
        {
            one.GetComponent<AudioReverbFilter>().enabled = false;
            two.GetComponent<AudioReverbFilter>().enabled = false;
            reverb = false;
        }
    }
}
