using UnityEngine;

public class dialogFollow : MonoBehaviour
{
    public GameObject Target;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Copies the target position every frame; the dialog stays exactly on Target with no
        // offset.
        transform.position=Target.transform.position;
    }
}
