using UnityEngine;

public class zoomManager : MonoBehaviour
{
    public int zoomToGo;
    public int smooth;
    public bool bydBzome;
    public GameObject Cam;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       if (bydBzome) {
            // Each frame closes smooth*deltaTime of the gap; smooth 2 at 60 fps closes about 3%
            // per frame.
            Cam.GetComponent<Camera>().fieldOfView = Mathf.Lerp(Cam.GetComponent<Camera>().fieldOfView, zoomToGo, Time.deltaTime * smooth);
       }
       // Stops once fieldOfView is within 0.01 of zoomToGo, as the lerp only nears it.
       if (Mathf.Abs(Cam.GetComponent<Camera>().fieldOfView - zoomToGo) < 0.01f) {
           bydBzome = false;
       }
    }
}
