/*
 * A trap that fires a tir projectile from postir when a Player or a Box enters its trigger,
 * playing a randomly pitched gun sound. A normal trap hides and disables itself, then rearms after
 * one second. A tale trap also fires on exit. A BedonLaser trap stays visible but does not rearm.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class guns : MonoBehaviour
{
    public GameObject tir;
    public GameObject postir;
    public GameObject AudioGun;
    /// <summary>
    /// True from a shot until rearming. It blocks further entries from firing again while the trap
    /// is spent.
    /// </summary>
    bool khorde;
    public bool tale;
    public bool BedonLaser;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(!khorde)
        {
            if (other.tag == "Player" || other.tag == "Box")
            {
                khorde = true;
                // The collider is switched off right away so the same contact cannot retrigger it
                // during the cooldown.
                gameObject.GetComponent<BoxCollider2D>().enabled = false;
                Debug.Log("enter");
                if(!BedonLaser)
                {
                    gameObject.GetComponent<SpriteRenderer>().enabled = false;
                }
                StartCoroutine("shelik");
            }
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        // Exit does not check khorde, so with tale set every qualifying exit fires shelik again.
        if (other.tag == "Player" || other.tag == "Box")
        {
            if(tale)
            {
                Debug.Log("exit");
                gameObject.GetComponent<BoxCollider2D>().enabled = false;
                gameObject.GetComponent<SpriteRenderer>().enabled = false;
                StartCoroutine("shelik");
            }
        }
    }
    public IEnumerator shelik()
    {
        Debug.Log("shlik");
        Instantiate(tir, postir.transform.position, postir.transform.rotation);
        // Pitch is chosen at random from 0.6 to 1.3 on each shot, so repeated shots vary in sound.
        AudioGun.gameObject.GetComponent<AudioSource>().pitch = Random.Range(0.6f, 1.3f);
        AudioGun.gameObject.GetComponent<AudioSource>().Play();
        // Only traps without BedonLaser wait and rearm. A BedonLaser trap keeps khorde true and
        // its collider off after its first shot.
        if(!BedonLaser)
        {
            yield return new WaitForSeconds(1);
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
            gameObject.GetComponent<BoxCollider2D>().enabled = true;
            khorde = false;
        }
    }

}
