/*
 * A gun that stays removed across sessions when the saved gunF value is 1. It is destroyed with a
 * particle effect when a LazerTir enters its trigger. Once ShootNum reaches exactly 9, it shows an
 * easter-egg page a single time. It then raises the saved EsEgg counter and saves TirEgg as 1.
 */
using UnityEngine;
using UnityEngine.UI;
using TapsellSDK;

public class ToFuckGun : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject particl;
    int fucked;
    public bool saveit;
    int TirEggDone;
    public GameObject EasterEggPage;
    public int ShootNum;
    int EsEgg;
    bool EsEggDoneBool;
    void Start()
    {

        fucked = PlayerPrefs.GetInt("gunF");
        if (fucked == 1)
        {
            Destroy(gameObject);
        }
        EsEgg = PlayerPrefs.GetInt("EsEgg");
        TirEggDone = PlayerPrefs.GetInt("TirEgg");



    }

    // Update is called once per frame
    void Update()
    {
        
        if (ShootNum == 9 && TirEggDone == 0 && EsEggDoneBool == false)
        {
            Debug.Log("EasterEgg!!!");
            EsEgg = PlayerPrefs.GetInt("EsEgg");
            PlayerPrefs.SetInt("EsEgg", EsEgg + 1);
            PlayerPrefs.SetInt("TirEgg", 1);
            EasterEggPage.SetActive(true);
            // This in-memory flag stops repeats within the session, because TirEggDone is read
            // only in Start and is not refreshed after saving.
            EsEggDoneBool = true;

        }


    }

    private void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "LazerTir")
        {
            Instantiate(particl, transform.position, transform.rotation);
            Destroy(gameObject);
            
        }
    }
    
}
