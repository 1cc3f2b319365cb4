using UnityEngine;

public class ListenerFlow : MonoBehaviour
{
    public GameObject Camra;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Follows the camera on x and y and keeps its own z.
        transform.position = new Vector3(Camra.transform.position.x, Camra.transform.position.y, transform.position.z);
    }
}
