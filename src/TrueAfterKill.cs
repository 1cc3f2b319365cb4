using UnityEngine;

public class TrueAfterKill : MonoBehaviour
{
    public GameObject[] bosses;
    public GameObject Triger1;
    public GameObject Trigger2;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Needs at least four entries and checks only the first four; destroyed objects compare
        // equal to null.
        if (bosses[0] == null && bosses[1] == null && bosses[2] == null && bosses[3] == null) {
            Triger1.SetActive(true);
            Trigger2.SetActive(true);
        }
    }
}
