using UnityEngine.SceneManagement;
using UnityEngine;


public class playedemo : MonoBehaviour {
    public Animator anim;
    public GameObject alaki;
    bool age;


    // Start is called before the first frame update
    void Start() {
        anim.SetBool("demo", false);
        // The assignment enables the renderer and stores its result, true, in age.
        age = alaki.GetComponent<Renderer>().enabled = true;
    }


    // Update is called once per frame
    void Update() {
    

        if (age) {
            anim.SetBool("demo", true);
        }
    }
}
