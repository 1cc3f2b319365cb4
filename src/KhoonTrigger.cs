/*
 * Spawns a Blood prefab at this object's position whenever a layer 9 object collides with it,
 * using a random rotation and size.
 */
using UnityEngine;

public class KhoonTrigger : MonoBehaviour
{
    public GameObject Blood;
    void Start()
    {
        
    }
    void Update()
    {
        
    }


    private void OnCollisionEnter2D(Collision2D other)
    {
        if(other.gameObject.layer == 9)
        {
            GameObject blood = Instantiate(Blood, gameObject.transform.position, Quaternion.Euler(0f, 0f, Random.Range(0, 360)));
            // Gives each splat a random x and y scale between 0.7 and 1; z is taken from this
            // object's own scale, not from the spawned one.
            blood.gameObject.transform.localScale = new Vector3(Random.Range(0.7f, 1f), Random.Range(0.7f, 1f), transform.localScale.z);
        }
    }

}
