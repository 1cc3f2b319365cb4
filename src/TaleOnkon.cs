using UnityEngine;

public class TaleOnkon : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject tale;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Any trigger contact, not only the player, reveals tale and removes this object, so it fires
    /// once.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        tale.SetActive(true);
        Destroy(gameObject);
    }
}
