/*
 * Counts Monster-tagged colliders that enter this trigger. On the second one it unlocks a one-time
 * easter egg saved in PlayerPrefs, then shows EsEggPage 1.5 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EasterMonster : MonoBehaviour
{
    int MonsterNum;
    int EsEgg;
    public GameObject EsEggPage;
    int MonsterEggDone;

    void Start()
    {
        EsEgg = PlayerPrefs.GetInt("EsEgg");
        MonsterEggDone = PlayerPrefs.GetInt("MonsterEgg");
    }
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Monster")
        {
            MonsterNum += 1;
            // MonsterNum is not reset here, so only the exact second entry fires. The stored
            // MonsterEgg flag prevents a repeat in later sessions.
            if(MonsterNum == 2 && MonsterEggDone == 0)
            {
                Debug.Log("EasterEgg!!!");
                // Rereads EsEgg so the increment builds on the stored count, not on the value
                // cached in Start.
                EsEgg = PlayerPrefs.GetInt("EsEgg");
                PlayerPrefs.SetInt("MonsterEgg", 1);
                PlayerPrefs.SetInt("EsEgg", EsEgg + 1);
                StartCoroutine("timeToShowEs");
            }
        }
    }
    public IEnumerator  timeToShowEs()
    {
        yield return new WaitForSeconds(1.5f);
        EsEggPage.SetActive(true);
    }

}
