/*
 * While the player is inside this trigger, it is parented to Asansor so it rides along, and 1.5
 * seconds later the elevator's Asan bool is set. Leaving the trigger unparents the player. Once
 * AsabBargasht.raft is true, Update clears Asan every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class setPlayerDown : MonoBehaviour
{
    public GameObject plyer;
    public GameObject Asansor;
    public Animator asansorr;
    public Player plyrSc;
    AsabBargasht asnBargsht;

    // Start is called before the first frame update
    void Start()
    {
        plyrSc = FindObjectOfType<Player>();
        asnBargsht = FindObjectOfType<AsabBargasht>();
    }

    // Update is called once per frame
    void Update()
    {
        if (asnBargsht.raft){
            asansorr.SetBool("Asan", false);
        }
    }
    private void OnTriggerStay2D(Collider2D other) {
        if (other.tag == "Player") {
            plyer.transform.parent = Asansor.transform; 
            // Each stay callback starts another coroutine, so Asan keeps being set again for as
            // long as the player stays.
            StartCoroutine("asansorCo");
        }
    }
    private void OnTriggerExit2D(Collider2D other) {
        if (other.tag == "Player") {
            plyer.transform.parent = null; 
        }
    }
    public IEnumerator asansorCo(){
        yield return new WaitForSeconds(1.5f);
        asansorr.SetBool("Asan", true);
    }
}
