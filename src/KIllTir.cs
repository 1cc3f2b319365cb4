using UnityEngine;

/// <summary>
/// Has no behaviour; the arrow kill logic is in Tir.
/// </summary>
public class KIllTir : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

}
