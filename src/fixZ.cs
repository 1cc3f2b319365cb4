using UnityEngine;

public class fixZ : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Pins z to -10 every frame, undoing any other change to z.
        transform.position = new Vector3(transform.position.x, transform.position.y, -10);
    }
}
