/*
 * useElev destroys the elevator trigger and button, shows the black screen, plays the sound and
 * starts a counter. Every 0.7 seconds the counter raises elevNum and shows it as a negative
 * number. When it reaches 51, about 35.7 seconds in, it waits 0.4 seconds more, shows the loading
 * screen and loads lvlName asynchronously.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class popElevator : MonoBehaviour
{
    int elevNum;
    public GameObject blackSc;
    public Text shomare;
    public string lvlName;
    public GameObject Btn;
    public GameObject loadingscene;
    public GameObject ElevTrigger;

    // Start is called before the first frame update
    void Start()
    {
        
    }


    // Update is called once per frame
    void Update()
    {
        
    }
    public void useElev() {
        Destroy(ElevTrigger.gameObject);
        Destroy(Btn.gameObject);
        blackSc.SetActive(true);
        GetComponent<AudioSource>().Play();
        StartCoroutine("timeForNumber");
    }
    IEnumerator timeForNumber() {
        yield return new WaitForSeconds(0.7f);
        elevNum ++;
        shomare.text = "-" +elevNum;
        if (elevNum == 51) {
            yield return new WaitForSeconds(0.4f);
            loadingscene.SetActive(true);
            AsyncOperation async = SceneManager.LoadSceneAsync(lvlName);
            yield return async;
        }
        StartCoroutine("timeForNumber");
    }
}
