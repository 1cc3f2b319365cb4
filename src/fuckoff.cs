/*
 * While E is held, adds a Rigidbody2D to eight linked parts, stops this object's Animator and
 * shows two blood effects, so the parts fall under physics instead of playing animation.
 */
using UnityEngine;

public class fuckoff : MonoBehaviour
{
    public GameObject kale;
    public GameObject badn;

    public GameObject dasras;
    public GameObject daschp;
    public GameObject paras;
    public GameObject pachp;

    public GameObject parasP;
    public GameObject parchpP;

    public GameObject psBlood;
    public GameObject psBlood2;
    // Start is called before the first frame update
    void Start()
    {
        // Blood effects start hidden, so they appear only when E is pressed.
        psBlood.SetActive(false);
        psBlood2.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.E))
        {

            {
                // GetKey is true on every frame E is held, so this whole block runs repeatedly
                // rather than once.
                kale.AddComponent<Rigidbody2D>();
                badn.AddComponent<Rigidbody2D>();

                daschp.AddComponent<Rigidbody2D>();
                dasras.AddComponent<Rigidbody2D>();

                pachp.AddComponent<Rigidbody2D>();
                paras.AddComponent<Rigidbody2D>();

                parasP.AddComponent<Rigidbody2D>();
                parchpP.AddComponent<Rigidbody2D>();


                gameObject.GetComponent<Animator>().enabled = false;
                psBlood.SetActive(true); psBlood2.SetActive(true);


            }
        }

    }
}
