/*
 * Pulses this object's PointEffector2D forever: off for 0.2 seconds, then on for 1 second,
 * repeating by starting a fresh coroutine at the end of each cycle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OnAndOff : MonoBehaviour
{
    void Start()
    {
        StartCoroutine("OnOff");
    }
    void Update()
    {
        
    }
    public IEnumerator OnOff()
    {
        GetComponent<PointEffector2D>().enabled = false;
        yield return new WaitForSeconds(0.2f);
        GetComponent<PointEffector2D>().enabled = true;
        yield return new WaitForSeconds(1f);
        StartCoroutine("OnOff");
    }
}
