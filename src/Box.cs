/*
 * Every frame it copies the player's gerefte flag into the ToBox animator bool. While that flag is
 * set, it slides boxx to flwPoint's x and keeps boxx's own y and z. The button shows only while
 * the player is inside this trigger with robeRast set.
 */
using UnityEngine;

public class Box : MonoBehaviour
{
    public GameObject boxx;
    public Player plyr;
    public Animator playerAnim;
    public bool TOshe;
    public GameObject Buttn;
    public float zarb;
    public GameObject flwPoint;

    // Start is called before the first frame update
    void Start()
    {
        plyr = FindObjectOfType<Player>();
        TOshe = false;
        Buttn.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        playerAnim.SetBool("ToBox", plyr.gerefte);
        if (plyr.gerefte) {
            boxx.transform.position = new Vector3(flwPoint.transform.position.x, boxx.transform.position.y, boxx.transform.position.z);
        }
    }
    private void OnTriggerStay2D(Collider2D other) {
        if (other.tag == "Player" && plyr.robeRast) {
            Buttn.SetActive(true);
        }  if (other.tag == "Player" && plyr.robeRast == false) {
            Buttn.SetActive(false);
        } 
    }
    private void OnTriggerExit2D(Collider2D other) {
        if (other.tag == "Player") {
            Buttn.SetActive(false);
        }
    }
}
