/*
 * Drives ledLast and trigger from the input LEDs each frame. With dotai set, led1 and led2 must
 * both be active; otherwise led1 alone decides. Both outputs are rewritten every frame, so setting
 * them from elsewhere is undone on the next frame.
 */
using UnityEngine;

public class ifLED : MonoBehaviour
{
    public GameObject led1, led2;
    public GameObject ledLast;
    public bool dotai;
    public GameObject trigger;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (dotai==true)
        {
            if (led1.activeSelf==true && led2.activeSelf==true)
            {
                ledLast.SetActive(true);
                if (trigger.gameObject!=null)
                {
                    trigger.SetActive(true);
                }
            }
            else
            {
                ledLast.SetActive(false);
                trigger.SetActive(false);
            }
        }
        // This is a separate if rather than an else, but dotai holds one value per frame, so only
        // one block runs.
        if (dotai==false)
        {
            if (led1.activeSelf==true)
            {
                ledLast.SetActive(true);
                trigger.SetActive(true);
            }
            else
            {
                ledLast.SetActive(false);
                trigger.SetActive(false);
            }
        }
    }
}
