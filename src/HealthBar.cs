using UnityEngine;
using UnityEngine.UI;
public class HealthBar : MonoBehaviour
{
    // Start is called before the first frame update
    private Image healthBar;
    public float Maxhealth;
    /// <summary>
    /// Static, so other scripts change health directly and every bar shares one value.
    /// </summary>
    public static float health;
    void Start()
    {
        healthBar = GetComponent<Image>();
        health = Maxhealth;
    }

    // Update is called once per frame
    void Update()
    {

            // Example: health 30 of Maxhealth 100 fills 0.3; Maxhealth must not be 0.
            healthBar.fillAmount = health / Maxhealth;
    }
}
