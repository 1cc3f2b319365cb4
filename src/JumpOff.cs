/*
 * Shows JumpBtn while a collider named exactly "player" stays inside this trigger, and hides it
 * again when that collider leaves.
 */
using UnityEngine;

public class JumpOff : MonoBehaviour
{
    public GameObject JumpBtn;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.name=="player")
        {
            JumpBtn.SetActive(true);
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.name=="player")
        {
            JumpBtn.SetActive(false);
        }
    }
}
