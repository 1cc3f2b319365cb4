/*
 * Every 0.2 seconds, replaces this object's Text with a random entry from harfHa, looping by
 * restarting its own coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class randomString : MonoBehaviour
{
    Text txt;
    public string[] harfHa;


    void Start()
    {
        txt = gameObject.GetComponent<Text>();
        StartCoroutine("random");
    }
    void Update()
    {
        
    }
    IEnumerator random()
    {
        yield return new WaitForSeconds(0.2f);
        // Integer Random.Range excludes the upper bound, so any index from 0 to Length-1 can be
        // chosen.
        string randomText = harfHa[Random.Range(0, harfHa.Length)];
        txt.text = randomText;
        StartCoroutine("random");
    }
}
