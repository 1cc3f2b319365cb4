/*
 * Activates objecttrue when anything enters this trigger, then destroys itself so it fires only
 * once.
 */
using UnityEngine;

public class setTruebYtrigger : MonoBehaviour
{
    public GameObject objecttrue;
    void Start()
    {
        
    }
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        objecttrue.SetActive(true);
        Destroy(gameObject);
    }
}
