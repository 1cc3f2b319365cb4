/*
 * Reveals the Monsters group the first time anything enters this trigger. If the PlayerPrefs key
 * zombies is 1, both this trigger and the monsters are destroyed at start instead.
 */
using UnityEngine;

public class MonSaveAndTrigger : MonoBehaviour
{
    public GameObject Monsters;
    int MonLoadInt;
    public bool lvl2;
    
    void Start()
    {
        MonLoadInt = PlayerPrefs.GetInt("zombies");
        Debug.Log("monster" + MonLoadInt);
        if(MonLoadInt == 1)
        {
            Destroy(gameObject);
            Destroy(Monsters.gameObject);
        }
    }
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
            Monsters.SetActive(true);
            Destroy(gameObject);
    }
}
