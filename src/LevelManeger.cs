/*
 * Keeps the current checkpoint that Checkpoint sets and caps the frame rate at 60. RespawnPlayer
 * shows sc2, turns off the Player script, waits respawnDelay plus 1.3 seconds and then reloads the
 * scene named lvl.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;


public class LevelManeger : MonoBehaviour
{
    public GameObject currentCheckpoint;
    Player plyr;
    public float respawnDelay;
    public Animator blackSc;
    public Animator blackSc2;
    public GameObject sc2;
    public string lvl;
    public Animator plyranim;
    public killWithLeh lehkon;

    void Start()
    {
        Application.targetFrameRate = 60;
        plyr = FindObjectOfType<Player>();
        lehkon = FindObjectOfType<killWithLeh>();
    }

    void Update()
    {

    }
    public void RespawnPlayer()
    {
        StartCoroutine("respawnPlayerCo");
    }
    public IEnumerator respawnPlayerCo() {
        sc2.SetActive(true);
        plyr.enabled = false;
        yield return new WaitForSeconds(respawnDelay);
        // With respawnDelay at 1, the reload happens 2.3 seconds after the call.
        yield return new WaitForSeconds(1.3f);
        SceneManager.LoadScene(lvl);
    }
}
