using UnityEngine;

public class shake : MonoBehaviour
{
    public bool up;
    public float speed;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Steps up and down by speed on alternate frames, so the net offset over two frames is
        // zero.
        if (up) {
            transform.Translate(0,speed,0);
            up = false;
        } else {
            transform.Translate(0,-speed,0);
            up = true;
        }
    }
}
