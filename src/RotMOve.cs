using UnityEngine;

/// <summary>
/// Turns the object about z at speed degrees a second while enabled.
/// </summary>
public class RotMOve : MonoBehaviour
{
    public float speed;

    void Start()
    {

    }

    void Update()
    {
        transform.Rotate(0, 0, speed * Time.deltaTime);
    }
}
