/*
 * Shows the logo scene for two seconds after start, then loads the scene at build index 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LOGOfirst : MonoBehaviour
{
    void Start()
    {
        StartCoroutine("startgamelogo");
    }
    void Update()
    {
        
    }
    public IEnumerator startgamelogo()
    {
        yield return new WaitForSeconds(2f);
        SceneManager.LoadScene(1);
    }
}
