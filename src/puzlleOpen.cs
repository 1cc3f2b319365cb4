/*
 * Switches between the player view and a puzzle view. Opening activates PuzzleCam and deactivates
 * the player camera, player, btns and btn, and also shows hack when homme is set. Closing reverses
 * this.
 */
using UnityEngine;

public class puzlleOpen : MonoBehaviour
{
    public GameObject PuzzleCam, PlayerCam, Plyer,btns,hack;
    /// <summary>
    /// When true, opening the puzzle also activates the hack object.
    /// </summary>
    public bool homme;
    public GameObject btn;
    public bool Azbiron;
    void Start()
    {
        
    }
    void Update()
    {
        
    }
    public void OpenPuzzle()
    {
        PuzzleCam.SetActive(true);
        PlayerCam.SetActive(false);
        Plyer.SetActive(false);
        btns.SetActive(false);
        btn.SetActive(false);
        if(homme)
        {
            hack.SetActive(true);
        }
    }
    /// <summary>
    /// Closing restores the camera, player and both button objects but leaves hack as it is.
    /// </summary>
    public void ClosePuzzle()
    {
        PuzzleCam.SetActive(false);
        PlayerCam.SetActive(true);
        Plyer.SetActive(true);
        btns.SetActive(true);
        btn.SetActive(true);
    }
    /// <summary>
    /// A click on this object opens the puzzle when Azbiron is set and closes it otherwise,
    /// repeating the steps of OpenPuzzle and ClosePuzzle.
    /// </summary>
    void OnMouseDown()
    {
        if(Azbiron)
        {
            PuzzleCam.SetActive(true);
            PlayerCam.SetActive(false);
            Plyer.SetActive(false);
            btns.SetActive(false);
            btn.SetActive(false);
            if (homme)
            {
                hack.SetActive(true);
            }
        }
        if(!Azbiron)
        {
            PuzzleCam.SetActive(false);
            PlayerCam.SetActive(true);
            Plyer.SetActive(true);
            btns.SetActive(true);
            btn.SetActive(true);
        }
    }
}
