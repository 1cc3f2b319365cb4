/*
 * A keypad puzzle: each dokme call appends a key string to the displayed code, and the eighth
 * press compares the text with a fixed code. A match turns the display green, plays rot, hides
 * Btns and shows Map and DoorTriger. A mismatch flashes red for a second, then clears for another
 * try.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class hack : MonoBehaviour
{
    public Text ramz;
    string Haarf;
    int NumOfPass;
    public Color sabz;
    public Color qermz;
    public Color sfid;
    public SpriteRenderer ChizDoresh;
    public Animator pop;
    public bool Hacked;
    public GameObject Btns, Map,DoorTriger;


    public void dokme(string harf)
    {
        // Presses past eight still raise the count but add no text. NumOfPass equals 8 only once
        // per attempt, so only the eighth press checks the code.
        if( NumOfPass < 8)
        {
            Haarf = Haarf + harf;
            ramz.text = Haarf;
        }
        NumOfPass += 1;
        if(NumOfPass == 8)
        {
            // The displayed text is compared directly, so each key string must carry the spacing
            // the expected code contains.
            if (ramz.text == "P O P I S D O D ")
            {
                Debug.Log("Doroste");
                ChizDoresh.color = sabz;
                ramz.color = sabz;
                pop.SetTrigger("rot");
                Hacked = true;
                Btns.SetActive(false);
                Map.SetActive(true);
                DoorTriger.SetActive(true);
            }
            else
            {
                StartCoroutine("sabkon");
            }
        }
    }
    IEnumerator sabkon()
    {
        Debug.Log("Qalat");
        ChizDoresh.color = qermz;
        ramz.color = qermz;
        yield return new WaitForSeconds(1);
        ChizDoresh.color = sfid;
        ramz.color = sfid;
        // Resetting the count and text here, after the red flash, starts a fresh eight-press
        // attempt.
        NumOfPass = 0;
        ramz.text = string.Empty;
        Haarf = string.Empty;
    }


}
