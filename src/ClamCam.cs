using UnityEngine;

public class ClamCam : MonoBehaviour
{
    public float MinX, MaxX;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Only x is limited, to the range MinX to MaxX.
        transform.position = new Vector3 (Mathf.Clamp(transform.position.x, MinX, MaxX), transform.position.y, transform.position.z);
    }
}
