using UnityEngine;

public class WinSet : MonoBehaviour
{
    public GameObject win;
    public bool mireBiron;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// mireBiron decides on each player entry whether win shows or hides.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other) {
        if (other.tag == "Player" && mireBiron) {
            win.SetActive(true);
        }  if (other.tag == "Player" && mireBiron == false) {
            win.SetActive(false);
        }
    }
}
