using UnityEngine;

public class KirMoveTouch : MonoBehaviour
{
    private float deltaY;
    private float deltaX;
    private Rigidbody2D rb;
    public GameObject sar;
    // Start is called before the first frame update
    void Start()
    {
        rb = gameObject.GetComponent<Rigidbody2D>();
        
    }

    // Update is called once per frame
    void Update()
    {
        // Only the first touch is read; any other touches are ignored.
        if (Input.touchCount>0) // investigates if it are 1 or more touches
        {
            Touch touch=Input.GetTouch(0);
            Vector2 touchPoint= Camera.main.ScreenToWorldPoint(touch.position);
            switch (touch.phase)
            {
                case TouchPhase.Began:      // il dedo toca la pantal.la
                // The offset taken at touch start keeps the body from snapping its centre to the
                // finger while dragging.
                deltaY=touchPoint.y-transform.position.y;
                // This mixes the touch y with a quaternion component, not an angle in degrees.
                deltaX=touchPoint.y-transform.rotation.z;
                    break;
                case TouchPhase.Moved:      // el dedo soliza por pantalla
                    // Only y follows the finger; x stays where it is.
                    rb.MovePosition(new Vector2(transform.position.x, touchPoint.y - deltaY));
                    sar.transform.eulerAngles = new Vector3(0f, 0f, touchPoint.y-deltaX);
                    break;
                case TouchPhase.Ended:      // el dedo deja de tocar la pantalla
                    // Releasing the finger resets the sar tilt and stops any leftover drift.
                    sar.transform.eulerAngles = new Vector3(0f, 0f, 0f);
                    rb.velocity= Vector2.zero;
                    break;
            }
        }
    }
}
