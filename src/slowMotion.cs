using UnityEngine;

public class slowMotion : MonoBehaviour
{
    public float slowDownFactor = 0.05f;
    public float slowDownLength = 2f;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Brings timeScale back to 1 over slowDownLength real seconds; from 0.05 with length 2,
        // that takes about 1.9 s.
        Time.timeScale += (1f/ slowDownLength) * Time.unscaledDeltaTime;
        Time.timeScale = Mathf.Clamp(Time.timeScale, 0f, 1f);
    }
    public void DoSlowmotion() {
        Time.timeScale = slowDownFactor;
        // Scales the physics step with time: 0.05 gives 0.001 s.
        Time.fixedDeltaTime = Time.timeScale * 0.02f;
    }
}
