/*
 * Teleports the player when a button calls it. The player and the camera move to WhereToGo at
 * once, and a white screen and a sound show for timeToShowScWhite seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class telePort : MonoBehaviour
{
    // Start is called before the first frame update
    public Transform WhereToGo;
    public Transform Player;
    public Transform cam;
    public GameObject ScWhite;
    public float timeToShowScWhite;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void TelePortBTN()
    {
            // The coroutine runs up to its first wait right away, so the white screen is up before
            // the move below.
            StartCoroutine("WhiteSc");
            Player.position = WhereToGo.position;
            // The camera takes the target's x and y but keeps a fixed depth of -10.
            cam.position = new Vector3(WhereToGo.position.x, WhereToGo.position.y, -10f);
    }
    public IEnumerator WhiteSc()
    {
        ScWhite.SetActive(true);
        GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(timeToShowScWhite);
        ScWhite.SetActive(false);
    }
}
