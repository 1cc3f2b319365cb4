/*
 * Fires a trap when the player or a Box enters. It activates the tir object and switches the
 * indicator from green to red. From then on, Update removes the btn object and clears the player's
 * gerefte flag.
 */
using UnityEngine;

public class TirMange : MonoBehaviour
{
    public GameObject tir;
    public GameObject red;
    public GameObject green;
    public GameObject btn;
    bool faalshod;
    public GameObject collBox;
    public Player plyr;
    void Start()
    {
        faalshod = false;
        plyr = FindObjectOfType<Player>();
    }

    // Update is called once per frame
    void Update()
    {
        if (faalshod)
        {
            // SetActive(false) and Destroy make this check fail on later frames, so gerefte is
            // cleared only once.
            if (btn != null && btn.activeSelf)
            {
                plyr.gerefte = false;
                btn.SetActive(false);
                Destroy(btn.gameObject);
            }
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player" || other.tag=="Box")
        {
            faalshod = true;
            tir.SetActive(true);
            red.SetActive(true);
            green.SetActive(false);
            
        }
    }
}
