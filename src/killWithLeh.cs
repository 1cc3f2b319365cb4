using UnityEngine;

/// <summary>
/// toshe turns true once a collider tagged Player is inside this trigger.
/// </summary>
public class killWithLeh : MonoBehaviour
{
    public bool toshe;

    void Start()
    {

    }

    void Update()
    {

    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            toshe = true;
        }
    }
}
