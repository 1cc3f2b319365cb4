using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ColorParty : MonoBehaviour
{
    public  float timego;
    public Color color1;
    public Color color2;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("colors");
        
    }

    // Update is called once per frame
    void Update()
    {
        
        
    }

    /// <summary>
    /// Swaps the two colours every timego seconds.
    /// </summary>
    IEnumerator colors()
    {
        GetComponent<SpriteRenderer>().color = color1;
        yield return new WaitForSeconds(timego);
        GetComponent<SpriteRenderer>().color = color2;
        yield return new WaitForSeconds(timego);
        // Each cycle starts a new coroutine instead of looping, so the flashing stops only if the
        // object is disabled or destroyed.
        StartCoroutine("colors");
    }
}
