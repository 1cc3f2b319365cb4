/*
 * Animates a text of random binary digits. Every 0.3 seconds it draws seven values that are each 0
 * or 1 and lays them out in a fixed spaced pattern, so the same digits repeat across the line.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class sfroYek : MonoBehaviour
{
    public Text txt;
    public int num, num1, num2, num3, num4, num5, num6;
    void Start()
    {
        StartCoroutine("sfrYek");
    }
    void Update()
    {
        
    }
    IEnumerator sfrYek()
    {
        // Integer Random.Range excludes its upper bound, so Range(0, 2) yields 0 or 1.
        num = Random.Range(0, 2);
        num1 = Random.Range(0, 2);
        num2 = Random.Range(0, 2);
        num3 = Random.Range(0, 2);
        num4 = Random.Range(0, 2);
        num5 = Random.Range(0, 2);
        num6 = Random.Range(0, 2);
        // The leading empty string makes + join text instead of adding the ints. For example, num
        // 1 and num2 0 start the line with 10.
        txt.text = ""
            + num + num2 + " " + num1 + " " +
            num3 + num4 + num6 + "  " + num2 + "   "
            + num5 + num5 + num1 + 
            " " + num2 + num3 + " " + num1 + num4 +
            "    " + num3 + num6 + "  " + num1 + "  " +
            num6 + num2 + " " + num1 + num3 + "   " +
            num4 + num6 + " " + num2 + num5 + "  " + num5 +
            num1 + " " + num2 + " " + num3 + num1 + "    " +
            num4 + num3 + num6 + " " + num1 + num6 + num2;
        yield return new WaitForSeconds(0.3f);
        // Starting a fresh coroutine at the end repeats the redraw indefinitely.
        StartCoroutine("sfrYek");
    }
}
