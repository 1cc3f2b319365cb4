using UnityEngine;

/// <summary>
/// The girl's movement: each flag that is set (right, up, left, down) adds speed on its axis; with
/// none set she stands still.
/// </summary>
public class Girlmove : MonoBehaviour
{
    public bool rastB, balaB, chapB, painB;
    public float speed;
    Rigidbody2D rb;

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        float x = 0, y = 0;
        if (rastB)
        {
            x += speed;
        }
        if (chapB)
        {
            x -= speed;
        }
        if (balaB)
        {
            y += speed;
        }
        if (painB)
        {
            y -= speed;
        }
        rb.velocity = new Vector2(x, y);
    }
}
