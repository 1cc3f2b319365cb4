using UnityEngine;

public class transferSkinNum : MonoBehaviour
{
    // Start is called before the first frame update
    public int SNumber;
    /// <summary>
    /// Static, so the flag survives scene loads and marks that one copy is already kept.
    /// </summary>
    static bool manExist;
    void Start()
    {
        if (manExist == false)
        {
            manExist = true;
            // Passing the component keeps its whole GameObject across loads.
            DontDestroyOnLoad(gameObject.GetComponent<transferSkinNum>());
        }
        else
        {
            // Later copies are removed, so the first SNumber is the one carried between scenes.
            Destroy(gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log("skin" + SNumber);
    }
}
