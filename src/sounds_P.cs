/*
 * Plays footstep sounds for two feet, chosen by surface flags read from a footStep object found at
 * Start. ST1 and ST2 are the entry points for each foot, SF silences every source, and freez locks
 * this body's vertical position and rotation. Each step gets a random volume from 0.4 to 1 and a
 * random pitch from 0.6 to 1.2, so repeated steps vary. When more than one surface flag is set, a
 * single step plays several surface sounds together.
 */
using UnityEngine;
using UnityEngine.UI;

public class sounds_P : MonoBehaviour
{
    /// <summary>
    /// Each surface has a pair of AudioSource objects, one for each foot. The unsuffixed pair
    /// belongs to the Alf flag.
    /// </summary>
    public GameObject onefoot;
    public GameObject twofoot;

    public GameObject onefootH;
    public GameObject twofootH;

    public GameObject onefootW;
    public GameObject twofootW;

    public GameObject onefootBarf;
    public GameObject twofootBarf;

    public GameObject onefootBoton;
    public GameObject twofootBoton;
    // Start is called before the first frame update

    public footStep fotstp;
    void Start()
    {
        // Takes the first active footStep in the scene and replaces any Inspector value. If there
        // is none, fotstp is null when ST1 or ST2 first read a flag.
        fotstp = FindObjectOfType<footStep>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// The flags are checked with independent ifs, not else-if, so each set flag adds its own sound
    /// to the same step. With no flag set, the step is silent.
    /// </summary>
    public void ST1()
    {
        if (fotstp.moziik==true)
        {
            // The float Random.Range includes both ends. A pitch below 1 also plays the clip more
            // slowly, so 0.6 stretches a step to about 1.67 times its length.
            onefootH.GetComponent<AudioSource>().volume = Random.Range(0.4f, 1f);
            onefootH.GetComponent<AudioSource>().pitch = Random.Range(0.6f, 1.2f);
            onefootH.GetComponent<AudioSource>().Play();
        }



        if (fotstp.Alf==true)
        {
            onefoot.GetComponent<AudioSource>().volume = Random.Range(0.4f, 1f);
            onefoot.GetComponent<AudioSource>().pitch = Random.Range(0.6f, 1.2f);
            onefoot.GetComponent<AudioSource>().Play();
        }


        if (fotstp.wood==true)
        {
            onefootW.GetComponent<AudioSource>().volume = Random.Range(0.4f, 1f);
            onefootW.GetComponent<AudioSource>().pitch = Random.Range(0.6f, 1.2f);
            onefootW.GetComponent<AudioSource>().Play();
        }

        if (fotstp.Barf==true)
        {
            onefootBarf.GetComponent<AudioSource>().volume = Random.Range(0.4f, 1f);
            onefootBarf.GetComponent<AudioSource>().pitch = Random.Range(0.6f, 1.2f);
            onefootBarf.GetComponent<AudioSource>().Play();
        }

        if (fotstp.Boton==true)
        {
            onefootBoton.GetComponent<AudioSource>().volume = Random.Range(0.4f, 1f);
            onefootBoton.GetComponent<AudioSource>().pitch = Random.Range(0.6f, 1.2f);
            onefootBoton.GetComponent<AudioSource>().Play();
        }

        

    }


    /// <summary>
    /// Same as ST1 but for the other foot's sources, so the two feet can use different clips.
    /// </summary>
    public void ST2()
    {

        if (fotstp.moziik == true)
        {
            twofootH.GetComponent<AudioSource>().volume = Random.Range(0.4f, 1f);
            twofootH.GetComponent<AudioSource>().pitch = Random.Range(0.6f, 1.2f);
            twofootH.GetComponent<AudioSource>().Play();
        }


        if (fotstp.Alf == true)
        {
            twofoot.GetComponent<AudioSource>().volume = Random.Range(0.4f, 1f);
            twofoot.GetComponent<AudioSource>().pitch = Random.Range(0.6f, 1.2f);
            twofoot.GetComponent<AudioSource>().Play();

        }


        if (fotstp.wood == true)
        {
            twofootW.GetComponent<AudioSource>().volume = Random.Range(0.4f, 1f);
            twofootW.GetComponent<AudioSource>().pitch = Random.Range(0.6f, 1.2f);
            twofootW.GetComponent<AudioSource>().Play();
        }

        if (fotstp.Barf == true)
        {
            twofootBarf.GetComponent<AudioSource>().volume = Random.Range(0.4f, 1f);
            twofootBarf.GetComponent<AudioSource>().pitch = Random.Range(0.6f, 1.2f);
            twofootBarf.GetComponent<AudioSource>().Play();
        }

        if (fotstp.Boton == true)
        {
            twofootBoton.GetComponent<AudioSource>().volume = Random.Range(0.4f, 1f);
            twofootBoton.GetComponent<AudioSource>().pitch = Random.Range(0.6f, 1.2f);
            twofootBoton.GetComponent<AudioSource>().Play();
        }


    }

    /// <summary>
    /// Stops all ten sources whatever the flags, cutting off any step still playing.
    /// </summary>
    public void SF()
    {
        onefoot.GetComponent<AudioSource>().Stop();

        onefootH.GetComponent<AudioSource>().Stop();
        twofootH.GetComponent<AudioSource>().Stop();

        twofoot.GetComponent<AudioSource>().Stop();

        onefootW.GetComponent<AudioSource>().Stop();
        twofootW.GetComponent<AudioSource>().Stop();

        onefootBarf.GetComponent<AudioSource>().Stop();
        twofootBarf.GetComponent<AudioSource>().Stop();

        onefootBoton.GetComponent<AudioSource>().Stop();
        twofootBoton.GetComponent<AudioSource>().Stop();

    }


    /// <summary>
    /// Replaces every constraint with a frozen Y position and rotation, leaving X free and clearing
    /// any earlier X freeze.
    /// </summary>
    public void freez()
    {
        gameObject.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionY | RigidbodyConstraints2D.FreezeRotation;
    }
}
