using UnityEngine;

public class AsabBargasht : MonoBehaviour
{
    public bool raft;

    // Start is called before the first frame update
    void Start()
    {
        raft = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Latches raft once the player is inside; nothing here sets it back to false.
    /// </summary>
    private void OnTriggerStay2D(Collider2D coll) {
        if (coll.tag == "Player") {
            raft = true;
        }
    }
}
