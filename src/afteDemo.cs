/*
 * Skips or finishes a cutscene. afterCut switches from cut to the gameplay camera, black and
 * buttons; when end is set, it also enables the player, enemy, boss and heal objects and records
 * lastDemo in PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class afteDemo : MonoBehaviour
{
    public GameObject cut, cam, black, btns,plyr,enemy,bossTir,heal,bossMan;
    int SaveDemo;
    public bool end;

    void Start()
    {
        // With end set, a saved lastDemo of 1 skips straight past the cutscene on a replay.
        // Otherwise the player is hidden one second in while the cutscene runs.
        if(end)
        {
            SaveDemo = PlayerPrefs.GetInt("lastDemo");
            if(SaveDemo == 1)
            {
                afterCut();
            }
            else
            {
                StartCoroutine("timeTofalseP");
            }
        }
    }
    void Update()
    {
        
    }
    public void afterCut()
    {
        cam.SetActive(true);
        black.SetActive(true);
        cut.SetActive(false);
        btns.SetActive(true);
        if(end)
        {
            plyr.SetActive(true);
            enemy.SetActive(true);
            this.bossTir.SetActive(true);
            heal.SetActive(true);
            bossMan.SetActive(true);
            PlayerPrefs.SetInt("lastDemo", 1);
        }
    }
    IEnumerator timeTofalseP()
    {
        yield return new WaitForSeconds(1);
        plyr.SetActive(false);
    }
}
