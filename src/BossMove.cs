using UnityEngine;

public class BossMove : MonoBehaviour
{
    Rigidbody2D bossRig;
    public float speed;
    public float defspeed;

    // Start is called before the first frame update
    void Start()
    {
        speed = defspeed;
        bossRig = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // Replaces only horizontal velocity each frame, so gravity still acts; speed 0 holds the
        // boss still.
        bossRig.velocity = new Vector2(speed, bossRig.velocity.y);
    }
}
