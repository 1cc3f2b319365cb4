using UnityEngine.SceneManagement;
using UnityEngine;

public class killPlayer : MonoBehaviour
{
    public LevelManeger lvlManeger;
    public bool isdeath;

    // Start is called before the first frame update
    void Start() {
        lvlManeger = FindObjectOfType<LevelManeger>();
        isdeath = false;
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter2D(Collider2D other){
        // isdeath lets a trigger start only one respawn. Only Start clears it, when the scene
        // reloads.
        if (other.tag == "Player" && isdeath == false) {
            lvlManeger.RespawnPlayer();
            isdeath = true;
        }
    }
}
