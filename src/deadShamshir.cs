using UnityEngine;

public class deadShamshir : MonoBehaviour
{
    public GameObject shamshir;
    public GameObject shamshrPOS;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D other) {
        if (other.tag == "LazerTir") {
            GameObject shmshr = Instantiate(shamshir, shamshrPOS.transform.position, shamshrPOS.transform.rotation);
            // Copies the marker's scale, so the spawned sword takes its size and any flip.
            shmshr.transform.localScale = shamshrPOS.transform.localScale;
        }
    }
}
