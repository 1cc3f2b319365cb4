using UnityEngine;

public class cam_flw : MonoBehaviour
{
    public GameObject folowtarget;
    Vector3 targetpos;
    public float MoveSpeed;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        targetpos = new Vector3(folowtarget.transform.position.x, folowtarget.transform.position.y, transform.position.z);
        // Each frame closes MoveSpeed*deltaTime of the gap; 5 at 60 fps closes about 8%. z is
        // kept.
        transform.position = Vector3.Lerp(transform.position, targetpos, MoveSpeed * Time.deltaTime);
    }
}
