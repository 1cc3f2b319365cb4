using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class movie : MonoBehaviour
{
    // Start is called before the first frame update
    void Start() {
        // Plays the intro clip full screen with no visible controls.
        Handheld.PlayFullScreenMovie("MG anim.mp4", Color.black, FullScreenMovieControlMode.Hidden);
        // Loads scene index 1 about 3.9 seconds later.
        StartCoroutine("timeToFk");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public IEnumerator timeToFk() {
        yield return new WaitForSeconds(3.9f);
        SceneManager.LoadScene(1);
    }
}
