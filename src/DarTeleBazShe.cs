/*
 * Unlocks a teleport the first time the player touches this trigger. The lock object is destroyed,
 * and the unlocked-door object, the teleport particles and the teleport's box collider come on. A
 * timed camera cut then shows the result while the on-screen buttons are hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DarTeleBazShe : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject KlidRoDar;
    public GameObject teleColl;
    public GameObject TeleParticle;
    public GameObject Klid;
    public GameObject CamDef, CamShow;
    public GameObject BTNs;
    Player plyr;
    public GameObject particlKilid;
    void Start()
    {
        KlidRoDar.SetActive(false);
        TeleParticle.SetActive(false);
        // The teleport collider stays off until the player reaches this trigger, so the teleport
        // can't be used early.
        teleColl.gameObject.GetComponent<BoxCollider2D>().enabled = false;
        plyr = FindObjectOfType<Player>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            Destroy(Klid.gameObject);
            KlidRoDar.SetActive(true);
            TeleParticle.SetActive(true);
            teleColl.gameObject.GetComponent<BoxCollider2D>().enabled = true;
            // Turning off this trigger's own collider stops a second entry from repeating the
            // unlock and the camera sequence.
            gameObject.GetComponent<CircleCollider2D>().enabled = false;
            particlKilid.SetActive(true);
            StartCoroutine("CamOn");
        }
    }
    public IEnumerator CamOn()
    {
        
        yield return new WaitForSeconds(1f);
        // chapBtn and rastBtn are cleared here and are not set back at the end of the sequence.
        plyr.chapBtn = false;
        plyr.rastBtn = false;
        CamDef.SetActive(false);
        CamShow.SetActive(true);
        BTNs.SetActive(false);
        yield return new WaitForSeconds(3f);
        CamDef.SetActive(true);
        // The showcase camera is destroyed rather than hidden, so it is gone after this single
        // run.
        Destroy(CamShow.gameObject);
        BTNs.SetActive(true);

    }
}
