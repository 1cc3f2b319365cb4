/*
 * Plays the AudioSource on s1, s2 or s3 through ply1, ply2 and ply3, with one method per sound
 * object.
 */
using UnityEngine;

public class play_lastShit : MonoBehaviour
{
    public GameObject s1, s2, s3;
    void Start()
    {
        
    }
    void Update()
    {
        
    }
    public void ply1()
    {
        s1.GetComponent<AudioSource>().Play();
    }
    public void ply2()
    {
        s2.GetComponent<AudioSource>().Play();
    }
    public void ply3()
    {
        s3.GetComponent<AudioSource>().Play();
    }
}
