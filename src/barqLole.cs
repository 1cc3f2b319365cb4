/*
 * Shows sbz while qabli is coloured sbz and either this object's world Z angle equals rot1 or its
 * local Z angle equals rot2, compared exactly. Otherwise it shows def.
 */
using UnityEngine;
using UnityEngine.UI;

public class barqLole : MonoBehaviour
{

    public Color def,sbz,zrd;
    public SpriteRenderer qabli;
    public float rot1, rot2;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (qabli.color == sbz && gameObject.transform.rotation.eulerAngles.z == rot1 || qabli.color == sbz && gameObject.transform.localEulerAngles.z == rot2)
        {
            gameObject.GetComponent<SpriteRenderer>().color = sbz;

        }
        else
        {
            gameObject.GetComponent<SpriteRenderer>().color = def;

        }
    }
}
