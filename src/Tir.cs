/*
 * Handles this projectile hitting the player. It disables the Player script and parents itself to
 * the player so it moves with them. It then removes its own physics components, sets the
 * animator's "Tir" flag and asks LevelManeger to respawn the player. Touching objects tagged Alaf
 * or wooden, or Box on entry only, moves it to the "poshte player" layer.
 */
using UnityEngine;

public class Tir : MonoBehaviour
{
    // Start is called before the first frame update
    public Animator pleyr;
    public Player scrptPleyrt;
    public LevelManeger lvlmnger;
    void Start()
    {
        // Both references are replaced at startup by the first one found in the scene, overriding
        // anything set in the Inspector.
        scrptPleyrt = FindObjectOfType<Player>();
        lvlmnger = FindObjectOfType<LevelManeger>();
    }
    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            scrptPleyrt.enabled = false;
            // Parenting happens before the Rigidbody2D is removed, so the projectile stays
            // attached to the player instead of being left behind.
            gameObject.transform.parent = other.transform;
            Destroy(gameObject.GetComponent<Rigidbody2D>());
            Destroy(gameObject.GetComponent<Collider2D>());
            Destroy(gameObject.GetComponent<CircleCollider2D>());
            pleyr.SetBool("Tir", true);
            lvlmnger.RespawnPlayer();
            
        }
        if (other.tag == "Alaf" || other.tag == "wooden" || other.tag == "Box")
        {
            gameObject.layer = LayerMask.NameToLayer("poshte player");
        }
    }
    /// <summary>
    /// Repeats the hit handling on each physics step while the player overlaps, until the colliders
    /// are destroyed. Unlike the enter handler, a Box does not change the layer here.
    /// </summary>
    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            scrptPleyrt.enabled = false;
            gameObject.transform.parent = other.transform;
            Destroy(gameObject.GetComponent<Rigidbody2D>());
            Destroy(gameObject.GetComponent<Collider2D>());
            Destroy(gameObject.GetComponent<CircleCollider2D>());
            pleyr.SetBool("Tir", true);
            lvlmnger.RespawnPlayer();
        }
        if (other.tag == "Alaf" || other.tag == "wooden" )
        {
            gameObject.layer = LayerMask.NameToLayer("poshte player");
        }
    }
}
