/*
 * Walks the monster left when chap is set and right otherwise, at speed, until the MonsterAttack
 * found at start reports zad.
 */
using UnityEngine;

public class monsterMove2 : MonoBehaviour
{
    Rigidbody2D MonsterRig;
    public float speed;
    public bool chap;
    MonsterAttack monstratck;

    void Start()
    {
        MonsterRig = GetComponent<Rigidbody2D>();
        monstratck = FindObjectOfType<MonsterAttack>();
    }
    void Update()
    {
        // Once zad is true, velocity is no longer written here; MonsterAttack freezes its
        // monster's x position itself.
        if(!monstratck.zad)
        {
            if (chap)
            {
                MonsterRig.velocity = new Vector2(-speed, MonsterRig.velocity.y);
            }
            if (!chap)
            {
                MonsterRig.velocity = new Vector2(speed, MonsterRig.velocity.y);
            }
            if (monstratck.zad)
            {
                speed = 0;
            }
        }
    }

}
