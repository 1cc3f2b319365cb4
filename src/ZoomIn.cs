using UnityEngine;

public class ZoomIn : MonoBehaviour
{
    public Animator Zoomin;
    public GameObject window;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other) {
        // Matches the object named player, not a tag. It clears ZoomO so only ZoomI is set.
        if (other.name == "player") {
        Zoomin.SetBool("ZoomI", true);
        Zoomin.SetBool("ZoomO", false);
        window.SetActive(false);
    }
    }
}
