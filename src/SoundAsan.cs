using UnityEngine;
public class SoundAsan : MonoBehaviour
{
    public GameObject sound;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// The sound object must carry an AudioSource.
    /// </summary>
    public void playSeda(){
        sound.GetComponent<AudioSource>().Play();
    }
}
