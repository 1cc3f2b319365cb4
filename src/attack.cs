/*
 * When the player or a Box-tagged object enters, it stops the boss and plays the attack, then
 * brings back defspeed after 1.35 seconds with this collider off in the meantime. While a
 * Boss-tagged collider stays inside, that boss is held still with the wait animation, and leaving
 * lets it go. fix restores speed and sets adad to 1, so Update's check calls it only once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class attack : MonoBehaviour
{
    public BossMove boss;
    public Animator anim;
    public GameObject joloii;
    public bool joloiiDar;
    public int adad;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (joloiiDar && joloii.gameObject == null && adad == 0 ) {
            fix();
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player" || other.tag == "Box") {
            boss.speed = 0;
            StartCoroutine("wiatToWalk");
        }
    }
     void OnTriggerStay2D(Collider2D other)
    {
        if (other.tag == "Boss") {
            boss.speed = 0;
            anim.SetBool("wait", true);
        }
    }
     void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Boss") {
            boss.speed = boss.defspeed;
            anim.SetBool("wait", false);
        }
    }
    IEnumerator wiatToWalk() {
        anim.SetTrigger("attack");
        // With the collider off, nothing can enter again and restart the attack during the swing.
        GetComponent<BoxCollider2D>().enabled = false;
        yield return new WaitForSeconds(1.35f);
        GetComponent<BoxCollider2D>().enabled = true;
        boss.speed = boss.defspeed;
    } 
    public void fix(){
        boss.speed = boss.defspeed;
        anim.SetBool("wait", false);
        adad = 1;
    }
}
