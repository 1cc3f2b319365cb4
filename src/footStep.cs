/*
 * Records which tagged surface this 2D trigger is touching by keeping one of five public flags
 * set, updated each physics step while contact lasts.
 */
using UnityEngine;

public class footStep : MonoBehaviour {
    
    /// <summary>
    /// A match sets its own flag and clears the other four, so after any match exactly one flag is
    /// true.
    /// </summary>
    public bool Alf;
    public bool moziik;
    public bool wood;
    public bool Barf;
    public bool Boton;
    // Start is called before the first frame update
    void Start() {

    }

    // Update is called once per frame
    void Update() {

    }
   
    /// <summary>
    /// An unlisted tag changes nothing and leaves the last matched flag set. When two tagged
    /// surfaces overlap, the one reported last in a step wins.
    /// </summary>
    private void OnTriggerStay2D(Collider2D coll) {
        if (coll.tag == "Mozaiik") {
            moziik = true;
            Alf = false;
            Barf = false;
            wood = false;
            Boton = false;
        }
        if (coll.tag == "Alaf") {
            moziik = false;
            Alf = true;
            Barf = false;
            wood = false;
            Boton = false;
        }
        if (coll.tag == "wooden") {
            moziik = false;
            Alf = false;
            Barf = false;
            wood = true;
            Boton = false;
        }
        if (coll.tag == "Barf") {
            moziik = false;
            Alf = false;
            wood = false;
            Barf = true;
            Boton = false;

        }
        if (coll.tag == "Boton") {
            moziik = false;
            Alf = false;
            wood = false;
            Barf = false;
            Boton = true;

        }

    }
    
}
