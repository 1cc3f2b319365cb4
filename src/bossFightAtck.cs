using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bossFightAtck : MonoBehaviour
{
    // Start is called before the first frame update
    public Animator bossAnim;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Both the player and boxes trigger the attack.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player" || other.tag == "Box")
        {
            StartCoroutine("attackBoss");
        }
    }
    IEnumerator attackBoss()
    {
        bossAnim.SetTrigger("att");
        // The collider is off for 1 s so one contact fires a single attack rather than one per
        // entry.
        GetComponent<BoxCollider2D>().enabled = false;
        yield return new WaitForSeconds(1f);
        GetComponent<BoxCollider2D>().enabled = true;
    }
}
