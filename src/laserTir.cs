/*
 * Moves a laser shot right along its own axis at moveSpeed and destroys it on any trigger contact
 * after spawning prticle. If egg is set, hitting a Box also increases the gun's ShootNum.
 */
using UnityEngine;

public class laserTir : MonoBehaviour
{
    public float moveSpeed;
    public GameObject prticle;
    public GameObject deadPrt;
    public Player playerBody;
    public bool egg;
    public bool Always;
    ToFuckGun Gun;


    void Start()
    {
        Gun = FindObjectOfType<ToFuckGun>();
        playerBody = FindObjectOfType<Player>();
    }
    void Update()
    {
        transform.Translate(Vector3.right * Time.deltaTime * moveSpeed);
        if(!Always)
        {
            // Unless Always is set, this schedules removal two seconds out. It is called every
            // frame, but the first call already limits the shot's life to about two seconds.
            Destroy(gameObject, 2f);
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        // Only Box hits count toward ShootNum, and only for shots with egg set; every other
        // contact just ends the shot.
        if(other.tag == "Box" && egg)
        {
            Gun.ShootNum += 1;
            Debug.Log(Gun.ShootNum);
        }
        Instantiate(prticle, transform.position, transform.rotation);
        Destroy(gameObject);
    }
}
