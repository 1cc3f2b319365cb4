using UnityEngine;

public class changeCamArea : MonoBehaviour
{
    public GameObject btn;

    // Start is called before the first frame update
    void Start()
    {
        // Hidden until the object named player stays inside; leaving hides it again.
        btn.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerStay2D(Collider2D other) {
        if (other.name == "player") {
            btn.SetActive(true);
        }
    }
    void OnTriggerExit2D(Collider2D other) {
        if (other.name == "player") {
            btn.SetActive(false);
        }
    }
}
