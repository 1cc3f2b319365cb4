/*
 * Flashes one randomly chosen object from rads for 0.4 seconds. The first flash comes 25 seconds
 * after start, and later flashes come every 56 seconds (55 wait, 0.4 on, 0.6 off). For example,
 * the second flash comes at 81 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class radoBarq : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject[] rads;
    int AdadRads;
    void Start()
    {
        StartCoroutine("firstRad");
    }
    void Update()
    {

    }
    IEnumerator firstRad()
    {
        yield return new WaitForSeconds(25);
        // The int Random.Range excludes its upper bound, so only indices 0 to 2 are used. rads
        // needs at least three entries, and any entry past the third never flashes.
        AdadRads = Random.Range(0, 3);
        rads[AdadRads].SetActive(true);
        yield return new WaitForSeconds(0.4f);
        rads[AdadRads].SetActive(false);
        yield return new WaitForSeconds(0.6f);
        StartCoroutine("firstRad2");
    }
    IEnumerator firstRad2()
    {
        yield return new WaitForSeconds(55);
        AdadRads = Random.Range(0, 3);
        rads[AdadRads].SetActive(true);
        yield return new WaitForSeconds(0.4f);
        rads[AdadRads].SetActive(false);
        yield return new WaitForSeconds(0.6f);
        // Restarting itself makes an endless loop that stops only when this object is disabled or
        // destroyed.
        StartCoroutine("firstRad2");
    }
}
