using UnityEngine;

/// <summary>
/// Follows flowTarget in x and y but keeps its own z, so the draw depth stays the same; minRot and
/// maxRot are not used here.
/// </summary>
public class scaleChapGun : MonoBehaviour
{
    public GameObject flowTarget;
    public GameObject rot;
    public float minRot=18.9f;
    public float maxRot=337.1f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
        

        transform.position = new Vector3(flowTarget.transform.position.x,flowTarget.transform.position.y,transform.position.z);
    }
}
