/*
 * Hides the Polykhi object, shows a particle effect and destroys this object. This happens when
 * the player enters the trigger, or when the Basket's topayeToosh count reaches 15.
 */
using UnityEngine;
using TapsellSDK;

public class PolYakhi : MonoBehaviour
{
    public GameObject Polykhi;
    public GameObject particleYakh;
    public GameObject baskt;
    public GameObject limit;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The check uses ==, so a count that skips past 15 never fires it.
        if(baskt.GetComponent<Basket>().topayeToosh == 15)
        {
            fuckIt();
            Destroy(limit.gameObject);
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            
            fuckIt();
        }
    }
    public void fuckIt()
    {
        Polykhi.SetActive(false);
        particleYakh.SetActive(true);
        Destroy(gameObject);
    }
}
