using UnityEngine;

public class ZoomOut : MonoBehaviour
{
    public Animator Zoomout;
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
       // Matches the object named player, not a tag. It clears ZoomI so only ZoomO is set.
       if (other.name == "player") {
        Zoomout.SetBool("ZoomO", true);
        Zoomout.SetBool("ZoomI", false);
        window.SetActive(true);
    }
    }
}
