/*
 * OpenCut hides the player, the camera, the control buttons and the door button and trigger, and
 * shows the cutscene. CloseCut brings back the player, the camera and the buttons and destroys the
 * cutscene, but it leaves the door objects hidden.
 */
using UnityEngine;

public class CutDod : MonoBehaviour
{
    public GameObject cutScene;
    public GameObject Plyr;
    public GameObject cam;
    public GameObject btns;
    public GameObject doorBtn;
    public GameObject doorTrigger;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void OpenCut() {
        Plyr.SetActive(false);
        cutScene.SetActive(true);
        cam.SetActive(false);
        btns.SetActive(false);
        doorBtn.SetActive(false);
        doorTrigger.SetActive(false);
    }
    public void CloseCut() {
        Plyr.SetActive(true);
        cam.SetActive(true);
        btns.SetActive(true);
        Destroy(cutScene.gameObject);
    }
}
