/*
 * Runs a one-shot timed sequence on start. After 0.6 seconds it disables this object's
 * PointEffector2D, and 0.4 seconds later it disables the RotMOve component on sar.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DirAnimSettings : MonoBehaviour
{
    public GameObject sar;
    void Start()
    {
        StartCoroutine("effectTime");
    }
    void Update()
    {
        
    }
    IEnumerator effectTime()
    {
        yield return new WaitForSeconds(0.6f);
        GetComponent<PointEffector2D>().enabled = false;
        yield return new WaitForSeconds(0.4f);
        sar.gameObject.GetComponent<RotMOve>().enabled = false;
    }
}
