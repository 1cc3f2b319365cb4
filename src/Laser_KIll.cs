/*
 * Kills the girl character while she overlaps this laser trigger. It hides her, spawns a death
 * particle at her position, asks LevelManeger to respawn her and plays the laser sound.
 */
using UnityEngine;

public class Laser_KIll : MonoBehaviour
{
    public Girlmove girl;
    public LevelManeger lvlmngr;
    public GameObject particledeat;


    void Start()
    {
        girl = FindObjectOfType<Girlmove>();
        lvlmngr = FindObjectOfType<LevelManeger>();

    }
    void Update()
    {
        
    }
    private void OnTriggerStay2D(Collider2D other)
    {
        // The tag of the other collider is checked, but every action uses the girl found in Start
        // rather than other.
        if(other.tag == "Girl")
        {
            girl.gameObject.SetActive(false);
            Instantiate(particledeat, girl.transform.position, girl.transform.rotation);
            lvlmngr.RespawnPlayer();
            gameObject.GetComponent<AudioSource>().Play();
        }
    }




}
