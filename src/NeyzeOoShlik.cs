/*
 * Counts correct LazerTir hits on this trigger, flashing cheraq for one second and firing numbered
 * animator triggers. The fourth hit spawns ParticelDestroy at the parent and destroys NeshoneGerdi
 * and the parent object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NeyzeOoShlik : MonoBehaviour
{
    public Animator NeyzeAnim;
    int AnimNum;
    public bool Khata;
    public GameObject ParticelDestroy;
    /// <summary>
    /// Set by a hit on an instance that is not Khata; on a Khata instance the else branch checks it
    /// before firing AllUp.
    /// </summary>
    bool sahih;
    public GameObject cheraq;
    string animString;
    public GameObject NeshoneGerdi;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "LazerTir")
        {
            if(!Khata)
            {
                StartCoroutine("Cheragh");
                sahih = true;
                Debug.Log("sahih");
                AnimNum += 1;
                // Animator trigger names are the hit count as text, so the animator needs triggers
                // named 1 to 4. For example, the third hit fires trigger 3.
                animString = "" + AnimNum;
                NeyzeAnim.SetTrigger(animString);
                if(AnimNum == 4)
                {
                    Instantiate(ParticelDestroy, gameObject.transform.parent.position, ParticelDestroy.transform.rotation);
                    Destroy(NeshoneGerdi.gameObject);
                    Destroy(gameObject.transform.parent.gameObject);
                }
            }
            else
            {
                if(Khata && !sahih)
                {
                    // A hit on a Khata target fires AllUp on NeyzeAnim instead of advancing the
                    // count.
                    NeyzeAnim.SetTrigger("AllUp");
                    Debug.Log("khata");
                }


            }

        }
    }
    IEnumerator Cheragh()
    {
        cheraq.SetActive(true);
        yield return new WaitForSeconds(1);
        cheraq.SetActive(false);
    }
}
