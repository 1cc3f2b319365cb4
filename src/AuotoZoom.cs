/*
 * When a Player-tagged collider enters this trigger, it passes this object's currentZoom to the
 * scene's zoomManager and turns its zooming on.
 */
using UnityEngine;

public class AuotoZoom : MonoBehaviour
{
    public int currentZoom;
    zoomManager zoomMan;

    // Start is called before the first frame update
    void Start() {
        zoomMan = FindObjectOfType<zoomManager>();
    }

    void OnTriggerEnter2D(Collider2D other) {
        if (other.tag == "Player") {
            zoomMan.bydBzome = true;
            zoomMan.zoomToGo = gameObject.GetComponent<AuotoZoom>().currentZoom;
        }
    }
}
