using UnityEngine;

public class SounLehKon : MonoBehaviour
{
    public GameObject sounLeh;
    public GameObject soundDasgahLehing;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Plays the AudioSource on sounLeh; meant to be wired to a UI button event.
    /// </summary>
    public void sedayeLehingT()
    {
        sounLeh.GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Plays the AudioSource on soundDasgahLehing; both objects must carry an AudioSource.
    /// </summary>
    public void DastgaTrue()
    {
        soundDasgahLehing.GetComponent<AudioSource>().Play();
    }
}
