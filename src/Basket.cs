/*
 * Counts the GrBox-tagged objects inside this trigger and shows that count in txtNum every frame.
 * Once the count equals tedadTopa, it sets the pole's animation bool and runs Tamam. Tamam spawns
 * the particle at the girl, switches the camera back to the player, moves the girl to posGirl,
 * swaps which buttons are shown and clears the four Girlmove direction flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class Basket : MonoBehaviour
{
    public int topayeToosh;
    public Text txtNum;
    public Animator animpol;
    public string EsmAnim;
    public int tedadTopa;
    public GameObject girl;
    public Transform posGirl;
    NewCamFollow cam;
    public GameObject particle;
    public GameObject coll;
    public GameObject btn;
    public GameObject girlbtn;
    public GameObject plyrbtn;
    Girlmove grl;
    /// <summary>
    /// bokon starts true and Tamam clears it, so the completion runs only on the first frame the
    /// count matches.
    /// </summary>
    bool bokon;

    // Start is called before the first frame update
    void Start()
    {
        topayeToosh = 0;
        cam = FindObjectOfType<NewCamFollow>();
        bokon = true;
        grl = FindObjectOfType<Girlmove>();
    }

    // Update is called once per frame
    void Update()
    {
       txtNum.text = "" + topayeToosh;
       if (topayeToosh == tedadTopa && bokon) {
           animpol.SetBool(EsmAnim, true);
           Tamam();
       }
    }
    private void OnTriggerEnter2D(Collider2D other) {
        if (other.tag == "GrBox") {
            topayeToosh = topayeToosh +1;
        }
    }
    /// <summary>
    /// Leaving subtracts one, so the count is the number of boxes inside right now, not how many
    /// ever arrived.
    /// </summary>
    private void OnTriggerExit2D(Collider2D other) {
        if (other.tag == "GrBox") {
            topayeToosh = topayeToosh -1;
        }
    }
    public void Tamam(){
        Instantiate(particle, girl.transform.position, girl.transform.rotation);
        cam.plyrCAM.SetActive(true);
        cam.girlCAM.SetActive(false);
        Destroy(coll.gameObject);
        girl.transform.position = posGirl.transform.position;
        btn.SetActive(false);
        plyrbtn.SetActive(true);
        girlbtn.SetActive(false);
        bokon = false;
        grl.rastB = false;
        grl.balaB = false;
        grl.chapB = false;
        grl.painB = false;
        }
}
