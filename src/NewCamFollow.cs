/*
 * In each physics step it smoothly moves this camera toward the player or the girl, depending on
 * which of plyrCAM and girlCAM is active. Basket switches it back to the player. It starts placed
 * on the player's position and never changes its own z.
 */
using UnityEngine;

public class NewCamFollow : MonoBehaviour
{
    Vector2 vlocity;
    public float smoothTimeY;
    public float smoothTimeX;
    public GameObject pleyr, girl;
    public GameObject plyrCAM, girlCAM;

    // Start is called before the first frame update
    void Start()
    {
        transform.position = new Vector3(pleyr.transform.position.x,  pleyr.transform.position.y, transform.position.z);
    }

    // Update is called once per frame
    void Update(){
        
    }
    void FixedUpdate () {
    // If both or neither are active, the camera stays still. Both branches share vlocity, so a
    // switch of target keeps the current speed.
    if (plyrCAM.activeSelf && !girlCAM.activeSelf){
        float posX = Mathf.SmoothDamp(transform.position.x, pleyr.transform.position.x, ref vlocity.x, smoothTimeX);
        float posY = Mathf.SmoothDamp(transform.position.y, pleyr.transform.position.y, ref vlocity.y, smoothTimeY);
        transform.position = new Vector3(posX, posY, transform.position.z);
    }
    if (!plyrCAM.activeSelf && girlCAM.activeSelf){
        float posX = Mathf.SmoothDamp(transform.position.x, girl.transform.position.x, ref vlocity.x, smoothTimeX);
        float posY = Mathf.SmoothDamp(transform.position.y, girl.transform.position.y, ref vlocity.y, smoothTimeY);
        transform.position = new Vector3(posX, posY, transform.position.z);
    }
  }
}
