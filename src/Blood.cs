/*
 * Turns on the assigned bloood object whenever another script calls bloodTrue.
 */
using UnityEngine;

public class Blood : MonoBehaviour
{
    public GameObject bloood;
    void Start()
    {
        
    }
    void Update()
    {
        
    }
    public void bloodTrue()
    {
        bloood.gameObject.SetActive(true);
    }
}
