/*
 * Ends the game when anything enters this trigger. It raises the elev animation, clears the
 * player's chapBtn and rastBtn flags and hides Btns, then shows BlackPage after 15 seconds and
 * lastPage 3 seconds after that.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FaalLastShit : MonoBehaviour
{
    public GameObject Btns;
    public Animator elev;
    public GameObject lastPage;
    public GameObject BlackPage;

    Player plyr;
    void Start()
    {
        plyr = FindObjectOfType<Player>();
    }
    void Update()
    {
        
    }
    /// <summary>
    /// There is no tag check, so any collider fires it, and each entry starts another TimeToEnd
    /// sequence.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        elev.SetBool("Rise", true);
        plyr.chapBtn = false;
        plyr.rastBtn = false;
        Btns.SetActive(false);
        StartCoroutine("TimeToEnd");
        
    }
    public IEnumerator TimeToEnd()
    {
        yield return new WaitForSeconds(15);
        BlackPage.SetActive(true);
        yield return new WaitForSeconds(3);
        lastPage.SetActive(true);
    }
}
