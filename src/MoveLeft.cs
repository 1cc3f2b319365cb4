/*
 * Drives a monster leftward at speed every frame. Once killWithLeh reports toshe, it moves right
 * instead, sets its scale to 1,1,1 and disables coll's BoxCollider2D.
 */
using UnityEngine;

public class MoveLeft : MonoBehaviour
{
    Rigidbody2D MonsterRig;
    public float speed;
    public killWithLeh lehkon;
    public GameObject monster,coll;
    void Start()
    {
        MonsterRig = GetComponent<Rigidbody2D>();
        lehkon = FindObjectOfType<killWithLeh>();
    }
    void Update()
    {
        // The leftward velocity is written first each frame and overwritten below while toshe
        // holds; the y velocity is always kept from physics.
        MonsterRig.velocity = new Vector2(-speed, MonsterRig.velocity.y);
        if(lehkon.toshe)
        {
            MonsterRig.velocity = new Vector2(speed, MonsterRig.velocity.y);
            transform.localScale = new Vector3(1, 1, 1);
            coll.GetComponent<BoxCollider2D>().enabled = false;
        }
    }
}
