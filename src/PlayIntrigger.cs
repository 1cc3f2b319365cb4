/*
 * Any collider entering the trigger enables this object's AudioSource and sets NockPlayed, with no
 * name or tag check; nothing here resets either.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayIntrigger : MonoBehaviour
{
    
    public bool NockPlayed;
    void Start()
    {
        NockPlayed = false;
    }

    // Update is called once per frame
    void Update()
    {

    }


    private void OnTriggerEnter2D(Collider2D other)
    {
        gameObject.GetComponent<AudioSource>().enabled = true;
        NockPlayed = true;
    }
}
