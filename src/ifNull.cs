using UnityEngine;

public class ifNull : MonoBehaviour
{
    public GameObject Boss;
    public GameObject shmshir;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Boss.gameObject == null) {
            // Runs every frame while the condition holds; repeated calls change nothing.
            shmshir.SetActive(true);
        }
    }
}
