/*
 * Handles a monster catching the player. While a Player-tagged collider stays in the trigger, it
 * sets zad, plays the attack and death animations, freezes the monster's x position, marks
 * killPlayer as dead, stops the player and requests a respawn. monsterMove2 reads zad to stop
 * walking.
 */
using UnityEngine;

public class MonsterAttack : MonoBehaviour
{
    public LevelManeger levelmaneger;
    public Animator monsteranim;
    public killPlayer killplyer;
    public Animator plyer;
    public GameObject monster;
    Player plyr;
    public bool zad;
    public GameObject particle;
    void Start()
    {
        levelmaneger = FindObjectOfType<LevelManeger>();
        killplyer = FindObjectOfType<killPlayer>();
        plyr = FindObjectOfType<Player>();
    }
    void Update()
    {
        
    }

    /// <summary>
    /// This runs on every physics step that the player overlaps, so each call repeats the respawn
    /// request and the settings; zad is never cleared here.
    /// </summary>
    private void OnTriggerStay2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            zad = true;
            monsteranim.SetBool("Attack",true);
            plyer.SetBool("MonsterKill", true);
            levelmaneger.RespawnPlayer();
            monster.gameObject.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX;
            killplyer.isdeath = true;
            plyr.moveSpeed = 0;
            particle.SetActive(true);
        }
    }
}
