/*
 * Drops the Yakhs object half a second after the player enters this trigger. It plays the trak
 * sound and disables the trigger so the drop happens once. If the saved YakhOff value is 1, the
 * drop starts at scene load instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TapsellSDK;

public class YakhControl : MonoBehaviour
{
    public GameObject Yakhs;
    public GameObject trak;
    public bool Secnd;
    int yakhSave;
    // Start is called before the first frame update
    void Start()
    {
        // Gravity starts at 0, so Yakhs hangs in place until waitToFall sets it to 9.
        Yakhs.gameObject.GetComponent<Rigidbody2D>().gravityScale = 0;
        yakhSave = PlayerPrefs.GetInt("YakhOff");
        if (yakhSave == 1)
        {
            doShits();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            doShits();
        }
    }
    public IEnumerator waitToFall()
    {
        yield return new WaitForSeconds(0.5f);
        Yakhs.gameObject.GetComponent<Rigidbody2D>().gravityScale = 9f;
    }
    public void doShits()
    {
        trak.gameObject.GetComponent<AudioSource>().Play();
        GetComponent<BoxCollider2D>().enabled = false;
        // The coroutine is started by its string name, so the name must match waitToFall exactly.
        StartCoroutine("waitToFall");
    }
}
