/*
 * Once the knock in PlayIntrigger has played, the next thing that enters this trigger disables it
 * and starts a staged scare. The lights go out one by one, half a second apart, each with its
 * sound, and the monster appears with the second light.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class monsterCome : MonoBehaviour
{
    public PlayIntrigger nock;
    public GameObject monster,light1,light2,light3,sou1,sou2,sou3;
    void Start()
    {
        nock = FindObjectOfType<PlayIntrigger>();
    }
    void Update()
    {
        
    }
    
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(nock.NockPlayed)
        {
            // Disabling the edge collider stops further entries from starting the sequence again.
            gameObject.GetComponent<EdgeCollider2D>().enabled = false;
            StartCoroutine("LightAndMonster");
        }
    }
    public IEnumerator LightAndMonster()
    {
        Destroy(light1.gameObject);
        sou1.SetActive(true);
        yield return new WaitForSeconds(.5f);
        light2.SetActive(false);
        sou2.SetActive(true);
        monster.SetActive(true);
        yield return new WaitForSeconds(.5f);
        light3.SetActive(false);
        sou3.SetActive(true);

    }
}
