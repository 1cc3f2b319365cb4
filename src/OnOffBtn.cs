/*
 * Shows btn while the Player is inside this trigger. On exit it fires btn's fade animation and
 * hides btn 0.5 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OnOffBtn : MonoBehaviour
{
    public GameObject btn;
    Animator btnAnim;


    void Start()
    {
        btnAnim = btn.GetComponent<Animator>();
    }
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            // Cancels a pending hide, so re-entering within the half-second fade does not switch
            // the button off afterwards.
            StopCoroutine("fade");
            btn.SetActive(true);
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            btnAnim.SetTrigger("fade");
            StartCoroutine("fade");
        }
    }
    IEnumerator fade()
    {
        yield return new WaitForSeconds(0.5f);
        btn.SetActive(false);
    }
}
