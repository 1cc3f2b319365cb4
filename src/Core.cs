/*
 * When the scene starts, it moves the player to the position saved in PlayerPrefs. It does the
 * same for the girl when GirlHere is set and for gerdi when lvl1 is set, and it resets their
 * scales. fixScale then pauses audio, sets the player's scale again and unpauses. Holding P
 * deletes every saved key.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class Core : MonoBehaviour
{
    public Transform Playerr;
    public Transform Girl;
    public Transform gerdi;
    public bool lvl1;
    public bool GirlHere;


    void Start() {
        loadstaff();
        StartCoroutine("fixScale");
    }

    void Update() {
        if (Input.GetKey(KeyCode.P)) {
            PlayerPrefs.DeleteAll();
            Debug.Log("save deleted");
        }
    }

    public void loadstaff() {
        // GetFloat returns 0 for a key that is missing, so without a save the player starts at the
        // origin.
        Playerr.position = new Vector3(PlayerPrefs.GetFloat("PlyerPosX"), PlayerPrefs.GetFloat("PlyerPosY"), 0f);
        if (GirlHere) {
            Girl.position = new Vector3(PlayerPrefs.GetFloat("GirlPosX"), PlayerPrefs.GetFloat("GirlPosY"), 0f);
        }
        Playerr.transform.localScale = new Vector3(1, 1, 1);
        if (GirlHere) {
            Girl.transform.localScale = new Vector3(.7f, .7f, .7f);
        }
            if (lvl1) {
                gerdi.position = new Vector3(PlayerPrefs.GetFloat("GerdiPosX"), PlayerPrefs.GetFloat("GerdiPosY"), 0f);
            }
    }
    public IEnumerator fixScale() {
        yield return new WaitForSeconds(0.001f);
        // Audio stays paused for about 1.3 seconds after the scene starts.
        AudioListener.pause = true;
        yield return new WaitForSeconds(0.3f);
        Playerr.transform.localScale = new Vector3(1,1,1);
        yield return new WaitForSeconds(1f);
        AudioListener.pause = false;
    }
}
