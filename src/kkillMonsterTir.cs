/*
 * Kills enemies that touch this weapon trigger. Monster and Boss targets are destroyed at once and
 * replaced by particles and a parts prefab scaled like the victim, with a randomly pitched sound;
 * Boss kills also drop shmshir. BossFight targets lose 10 from the static HealthBar.health and die
 * the same way only at zero or below. Monsters that leave the trigger are also killed. When slow
 * is set, each kill first calls slowMotion.DoSlowmotion.
 */
using UnityEngine;

public class kkillMonsterTir : MonoBehaviour
{
    public GameObject particl;
    public GameObject bossParticle;
    public GameObject MonsterParts;
    public GameObject bossPart;
    public bool slow;
    slowMotion slowCode;
    public GameObject shmshir;
    

    void Start()
    {
        slowCode = FindObjectOfType<slowMotion>();
    }
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Monster")
        {
            if(slow)
            {
                slowCode.DoSlowmotion();
            }
            // Monster kills on entry spawn bossParticle; only the exit path uses the particl
            // prefab, although both paths borrow particl's rotation.
            Instantiate(bossParticle, other.transform.position, particl.transform.rotation);
            GameObject monstChrej = Instantiate(MonsterParts, other.transform.position, particl.transform.rotation);
            // Copies the victim's scale, including any negative (flipped) axis, onto the spawned
            // parts.
            monstChrej.transform.localScale = new Vector3(other.transform.localScale.x, other.transform.localScale.y, other.transform.localScale.z);
            // A random pitch from 0.8 to 1.2 keeps repeated kill sounds from sounding identical.
            monstChrej.gameObject.GetComponent<AudioSource>().pitch = Random.Range(0.8f, 1.2f);
            Destroy(other.gameObject);
        }
        if (other.tag == "Boss")
        {
            if (slow)
            {
                slowCode.DoSlowmotion();
            }
            Instantiate(bossParticle, other.transform.position, particl.transform.rotation);
            GameObject monstChrej = Instantiate(bossPart, other.transform.position, bossPart.transform.rotation);
            monstChrej.transform.localScale = new Vector3(other.transform.localScale.x, other.transform.localScale.y, other.transform.localScale.z);
            Debug.Log(other.transform.rotation.y);
            // rotation.y is the quaternion's y component, not an angle in degrees. It equals 1 for
            // a boss turned exactly 180 degrees about y, and in that case the parts are turned the
            // same way.
            if(other.transform.rotation.y == 1)
            {
                monstChrej.transform.Rotate(new Vector3( 0,180,0));
            }
            monstChrej.gameObject.GetComponent<AudioSource>().pitch = Random.Range(0.8f, 1.2f);
            // Only Boss kills drop the shmshir prefab at the boss's position; BossFight kills do
            // not.
            Instantiate(shmshir, other.transform.position, shmshir.transform.rotation);
            Destroy(other.gameObject);
        }
        if(other.tag == "BossFight")
        {
            // Each entry costs 10 health, and the kill runs only once health reaches 0 or below.
            // For example, from 30 the hits leave 20, then 10, then 0, so the third hit kills.
            HealthBar.health -= 10f;
            if(HealthBar.health <= 0)
            {
                if (slow)
                {
                    slowCode.DoSlowmotion();
                }
                Instantiate(bossParticle, other.transform.position, particl.transform.rotation);
                GameObject monstChrej = Instantiate(bossPart, other.transform.position, bossPart.transform.rotation);
                monstChrej.transform.localScale = new Vector3(other.transform.localScale.x, other.transform.localScale.y, other.transform.localScale.z);
                Debug.Log(other.transform.rotation.y);
                if (other.transform.rotation.y == 1)
                {
                    monstChrej.transform.Rotate(new Vector3(0, 180, 0));
                }
                monstChrej.gameObject.GetComponent<AudioSource>().pitch = Random.Range(0.8f, 1.2f);
                Destroy(other.gameObject);
            }
        }
    }
    /// <summary>
    /// Exit kills of Monster-tagged objects spawn particl instead of bossParticle and leave the
    /// parts' sound pitch unchanged.
    /// </summary>
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Monster")
        {
            if (slow)
            {
                slowCode.DoSlowmotion();
            }
            Instantiate(particl, other.transform.position, particl.transform.rotation);
            GameObject monstChrej = Instantiate(MonsterParts, other.transform.position, particl.transform.rotation);
            monstChrej.transform.localScale = new Vector3(other.transform.localScale.x, other.transform.localScale.y, other.transform.localScale.z);
            Destroy(other.gameObject);
        }
    }

}
