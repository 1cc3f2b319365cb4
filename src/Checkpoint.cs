/*
 * Saves a respawn point when the object named "player" enters, or the "Girl" object when GirlCheck
 * is set. It marks itself as LevelManeger's current checkpoint, writes both characters' x and y
 * and the lvl index to PlayerPrefs, and stores 1 under the key of each flag that is set. Then it
 * destroys itself. Core.loadstaff reads these position keys back when the scene starts.
 */
using UnityEngine;

public class Checkpoint : MonoBehaviour
{
    public LevelManeger lvlManeger;
    public Transform plyer;
    public Transform girl;
    public int lvlS;
    public bool GirlCheck;
    public bool yakh;
    public bool lolo;
    public bool Gunfuck;
    public bool zombies;

    // Start is called before the first frame update
    void Start()
    {
        lvlManeger = FindObjectOfType<LevelManeger>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter2D(Collider2D other) {
        // Matches by object name, not by tag, so only an object named exactly "player" starts this
        // branch.
        if (other.name == "player") {
            lvlManeger.currentCheckpoint = gameObject;
            PlayerPrefs.SetFloat("PlyerPosX", plyer.position.x);
            PlayerPrefs.SetFloat("PlyerPosY", plyer.position.y);
            PlayerPrefs.SetFloat("GirlPosX", girl.position.x);
            PlayerPrefs.SetFloat("GirlPosY", girl.position.y);
            PlayerPrefs.SetInt("lvl", lvlS);
            // Flags are only ever written as 1 here, so a flag that is off leaves any value saved
            // earlier unchanged.
            if (yakh){
                PlayerPrefs.SetInt("YakhOff", 1);
            }
            if (lolo) {
                PlayerPrefs.SetInt("lolo", 1);
            }
            if (Gunfuck) {
                PlayerPrefs.SetInt("gunF", 1);
            }
            if (zombies) {
                PlayerPrefs.SetInt("zombies", 1);
            }
            // Destroying itself stops later entries from writing over the save.
            Destroy(gameObject);
        }
        // The girl branch forces lvl to 1. It runs only when GirlCheck is set.
        if (GirlCheck && other.name == "Girl") {
            lvlManeger.currentCheckpoint = gameObject;
            lvlS = 1;
            PlayerPrefs.SetFloat("PlyerPosX", plyer.position.x);
            PlayerPrefs.SetFloat("PlyerPosY", plyer.position.y);
            PlayerPrefs.SetFloat("GirlPosX", girl.position.x);
            PlayerPrefs.SetFloat("GirlPosY", girl.position.y);
            PlayerPrefs.SetInt("lvl", lvlS);
            if (yakh){
                PlayerPrefs.SetInt("YakhOff", 1);
            }
            if (lolo) {
                PlayerPrefs.SetInt("lolo", 1);
            }
            if (Gunfuck) {
                PlayerPrefs.SetInt("gunF", 1);
            }
            if (zombies) {
                PlayerPrefs.SetInt("zombies", 1);
            }
            Destroy(gameObject);
        }
    }
}
