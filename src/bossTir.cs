/*
 * Over and over, it waits timeSet seconds, spawns Tir and Particle at this object's position and
 * rotation, and plays its audio at a random pitch from 0.7 to 1.2. timeSet is set to 10 in Start
 * and drops to 5 once LastCopy is null.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bossTir : MonoBehaviour
{
    public GameObject Tir;
    public GameObject Particle;
    public GameObject LastCopy;
    int timeSet;

    // Start is called before the first frame update
    void Start()
    {
        // The coroutine runs up to its first wait before the next line, so the first wait reads
        // timeSet as 0 and the first shot comes on the next frame.
        StartCoroutine("TirLoop");
        timeSet = 10;
    }

    // Update is called once per frame
    void Update()
    {
        if (LastCopy == null) {
            timeSet = 5;
        }
    }
    IEnumerator TirLoop() {
        yield return new WaitForSeconds(timeSet);
        Instantiate(Tir, gameObject.transform.position, gameObject.transform.rotation);
        Instantiate(Particle, gameObject.transform.position, gameObject.transform.rotation);
        GetComponent<AudioSource>().pitch = Random.Range(.7f,1.2f);
        GetComponent<AudioSource>().Play();
        StartCoroutine("TirLoop");
    }
}
