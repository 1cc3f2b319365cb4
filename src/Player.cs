/*
 * Moves a 2D character from on-screen buttons and keys. UI callbacks set flags such as chapBtn,
 * rastBtn, gerefte, gunUp and gunDown, and Update reads them every frame to set the Rigidbody2D
 * velocity, the facing, the jump strength and the animator parameters. Ground and wall contact
 * come from overlap circles at groundCheck and WallCheck. grounded is refreshed near the end of
 * Update, so the movement code at the top runs on the previous frame's value. Gun mode swaps two
 * sets of linked objects, and Fire spawns a laser and then runs a reload coroutine that holds back
 * the next shot for one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour
{
    private Rigidbody2D myRigidbody2D;
    public float moveSpeed;
    public float jumpSpeed;
    public float jumpSpeedP;
    private Animator anim;
    /// <summary>
    /// Written only from the ground overlap circle late in Update, so every earlier step in a frame
    /// sees the last frame's result.
    /// </summary>
    private bool grounded;
    public LayerMask whatIsGround;
    public Transform groundCheck;
    public float groundDistance;
    private bool walled;
    public LayerMask whatIsWall;
    public Transform WallCheck;
    public float WallDistance;
    private bool wallBool;


    /// <summary>
    /// Set by BoxDown and cleared by BoxUp. While it is set, grounded movement no longer turns the
    /// body, and jumpSpeed stays at zero.
    /// </summary>
    public bool gerefte;
    public bool chapBtn;
    public bool rastBtn;
    public bool robeRast;

    public GameObject sar1, dastras;
    public GameObject sar2, dastras2;
    bool GunMode;

    bool gunUp, gunDown;
    public float rotSpeed;
    /// <summary>
    /// Ground speed written back into moveSpeed on every grounded frame. Because moveSpeed is
    /// forced to 26 in the air, Inspector edits to moveSpeed do not last.
    /// </summary>
    public float defSpeed = 19f;

    public GameObject LaserTir;
    public GameObject PosTirR;
    public GameObject posTirL;
    public GameObject posRot;
    public GameObject FireBtn;


    public GameObject bala;
    public GameObject paiin;

    public GameObject fireSound;
    public GameObject reloadSound;
    /// <summary>
    /// Gate for Fire. It is false from the moment reload starts until one second later.
    /// </summary>
    bool reloadDone;
    public GameObject FireShoot;

    // Start is called before the first frame update
    void Start()
    {
        myRigidbody2D = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        wallBool = false;
        transform.localScale = new Vector3(1, 1, 1);
        gerefte = false;
        robeRast = true;
        GunMode = false;
        reloadDone = true;
    }

    /// <summary>
    /// Any trigger exit, by any collider, clears both the wall and wall-jump animator flags.
    /// </summary>
    private void OnTriggerExit2D(Collider2D other)
    {
        anim.SetBool("Wall", false);
        anim.SetBool("wJump", false);
    }
    void Update()
    {


        // Left wins when both buttons are held, because of the else-if chain. With neither held on
        // the ground, horizontal velocity is zeroed and the body stops at once. In the air none of
        // these branches runs, so velocity carries over.
        if (chapBtn == true && grounded == true)
        {
            wallBool = false;
            myRigidbody2D.velocity = new Vector2(-moveSpeed, myRigidbody2D.velocity.y);
        }


        else if (rastBtn == true && grounded == true)
        {
            wallBool = false;
            myRigidbody2D.velocity = new Vector2(moveSpeed, myRigidbody2D.velocity.y);
        }
        else if (grounded)
        {
            myRigidbody2D.velocity = new Vector2(0, myRigidbody2D.velocity.y);
        }




        anim.SetFloat("Speed", Mathf.Abs(myRigidbody2D.velocity.x));



        //pich

        if (myRigidbody2D.velocity.x < 0 && grounded == true && gerefte == false)
        {
            transform.localEulerAngles = new Vector2(0, 180);
            robeRast = false;
        }
        else if (myRigidbody2D.velocity.x > 0 && grounded == true && gerefte == false)
        {
            transform.localEulerAngles = new Vector2(0, 0);
            robeRast = true;
        }


        // In the air, any leftover horizontal drift is raised to the full moveSpeed in the same
        // direction. For example, a drift of -0.5 becomes -26 once the airborne speed is in
        // effect.
        if (myRigidbody2D.velocity.x < 0 && grounded == false && wallBool == false)
        {
            transform.localEulerAngles = new Vector2(0, 180);
            myRigidbody2D.velocity = new Vector2(-moveSpeed, myRigidbody2D.velocity.y);
        }
        else if (myRigidbody2D.velocity.x > 0 && grounded == false && wallBool == false)
        {
            transform.localEulerAngles = new Vector2(0, 0);
            myRigidbody2D.velocity = new Vector2(moveSpeed, myRigidbody2D.velocity.y);
        }




        #region GunRotate
        // GetKeyDown is true for a single frame, and the else-if keeps one press from toggling
        // twice.
        if (Input.GetKeyDown(KeyCode.Q) && !GunMode)
        {
            sar1.SetActive(false);
            sar2.SetActive(true);
            dastras.SetActive(false);
            dastras2.SetActive(true);
            GunMode = true;
        }

        else if (Input.GetKeyDown(KeyCode.Q) && GunMode)
        {
            sar1.SetActive(true);
            sar2.SetActive(false);
            dastras.SetActive(true);
            dastras2.SetActive(false);
            GunMode = false;
        }

        //rotation
        if (gunUp == true)
        {
            // localRotation.z is a quaternion component, not degrees. 0.2 equals 2·asin(0.2) ≈ 23
            // degrees, so the aim is limited to about ±23 degrees. posRot turns by the same amount
            // each frame.
            if (sar2.transform.localRotation.z < 0.2f)
            {
                sar2.transform.Rotate(0, 0, rotSpeed * Time.deltaTime, Space.Self);
                dastras2.transform.Rotate(0, 0, rotSpeed * Time.deltaTime, Space.Self);
                posRot.transform.Rotate(0, 0, rotSpeed * Time.deltaTime);

            }


        }
        if (gunDown == true)
        {
            if (sar2.transform.localRotation.z > -0.2f)
            {
                sar2.transform.Rotate(0, 0, -rotSpeed * Time.deltaTime, Space.Self);
                dastras2.transform.Rotate(0, 0, -rotSpeed * Time.deltaTime, Space.Self);
                posRot.transform.Rotate(0, 0, -rotSpeed * Time.deltaTime);
            }
        }
        #endregion




        // Spawns a laser with no reload gate and no gun-mode check, unlike Fire.
        if (Input.GetKeyDown(KeyCode.E))
        {
            Instantiate(LaserTir, PosTirR.transform.position, PosTirR.transform.rotation);
        }


        //Jump
        if (Input.GetKeyDown(KeyCode.Space) && grounded == true)
        {
            // jumpSpeed is zero while at a wall or holding a box, so the jump then does nothing.
            myRigidbody2D.velocity = new Vector2(myRigidbody2D.velocity.x, jumpSpeed);
        }

        // moveSpeed is 26 in the air and defSpeed on the ground, so any other value set for it is
        // overwritten within a frame.
        if (grounded == false)
        {
            moveSpeed = 26f;
        }
        if (grounded == true)
        {
            moveSpeed = defSpeed;
        }


        // Touching a wall on the ground zeroes jumpSpeed. Leaving it restores jumpSpeedP, unless a
        // box is held, in which case BoxDown's zero is kept.
        walled = Physics2D.OverlapCircle(WallCheck.position, WallDistance, whatIsWall);
        if (walled == true && grounded == true)
        {
            anim.SetBool("Wall", true);
            jumpSpeed = 0;
        }
        if (walled == false && grounded == true)
        {
            anim.SetBool("Wall", false);
            if (gerefte == false)
            {
                jumpSpeed = jumpSpeedP;
            }
        }
        // This ground check comes after the movement and jump code, which has already used the old
        // value.
        grounded = Physics2D.OverlapCircle(groundCheck.position, groundDistance, whatIsGround);
        anim.SetBool("Jump", !grounded);
        if (grounded==true)
        {
            // Assigning constraints replaces all of them, so any frozen position axes are cleared
            // when the body lands.
            GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
        }

        //beRast
        if (myRigidbody2D.velocity.x<0)
        {
            anim.SetBool("beRast", false);
            
        }
        if(myRigidbody2D.velocity.x>0)
        {
            anim.SetBool("beRast", true);
        }

        
        
    }

    public void BoxDown()
    {
        gerefte = true;
        Debug.Log("pressed"); // pressed DebugMessage
        jumpSpeed = 0;
    }

    public void BoxUp()
    {
        gerefte = false;
        Debug.Log("Unpress");
        jumpSpeed = jumpSpeedP;
    }

    public void chapDown()
    {
        chapBtn = true;
    }
    public void chapUp()
    {
        chapBtn = false;
    }

    public void rastDown()
    {
        rastBtn = true;
    }
    public void rastUp()
    {
        rastBtn = false;
    }
    /// <summary>
    /// Counterpart of Space for the on-screen button, with the same ground check and the same
    /// jumpSpeed.
    /// </summary>
    public void jumpBtn()
    {
        if (grounded == true)
        {
            myRigidbody2D.velocity = new Vector2(myRigidbody2D.velocity.x, jumpSpeed);


        }
    }
    /// <summary>
    /// Toggles gun mode as Q does, but also shows or hides FireBtn, bala and paiin. It does nothing
    /// while walled is true, a value set in the last Update.
    /// </summary>
    public void TakeGun()
    {
        if (walled == false)
        {
            if (!GunMode)
            {
                sar1.SetActive(false);
                sar2.SetActive(true);
                dastras.SetActive(false);
                dastras2.SetActive(true);
                GunMode = true;
                FireBtn.SetActive(true);
                bala.SetActive(true);
                paiin.SetActive(true);
            }

            else if (GunMode)
            {
                sar1.SetActive(true);
                sar2.SetActive(false);
                dastras.SetActive(true);
                dastras2.SetActive(false);
                GunMode = false;
                FireBtn.SetActive(false);
                bala.SetActive(false);
                paiin.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Press and release handlers for the aim buttons. Update rotates the gun only while a flag is
    /// set.
    /// </summary>
    public void gunDownD()
    {
        gunDown = true;
    }

    public void gundownU()
    {
        gunDown = false;
    }


    public void gunupD()
    {
        gunUp = true;
    }

    public void gunupU()
    {
        gunUp = false;
    }


    /// <summary>
    /// Ignored while a reload is running. reload sets reloadDone to false before its first yield,
    /// which happens during this call, so a second press in the same frame fires nothing.
    /// </summary>
    public void Fire()
    {
        if (reloadDone == true)
        {
            StartCoroutine("FireShootImage");
            Instantiate(LaserTir, PosTirR.transform.position, PosTirR.transform.rotation);
            // Each shot gets a random pitch from 0.8 to 1.2.
            fireSound.GetComponent<AudioSource>().pitch = Random.Range(0.8f, 1.2f);
            fireSound.GetComponent<AudioSource>().Play();
            StartCoroutine("reload");
        }

    }

    /// <summary>
    /// Shots are spaced at least one second apart: 0.6 s before the reload sound plays and 0.4 s
    /// after it.
    /// </summary>
    public IEnumerator reload()
    {
        reloadDone = false;
        yield return new WaitForSeconds(0.6f);
        reloadSound.GetComponent<AudioSource>().pitch = Random.Range(0.8f, 1.2f);
        reloadSound.GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.4f);
        reloadDone = true;
    }



    /// <summary>
    /// Shows the muzzle image for 0.1 s.
    /// </summary>
    public IEnumerator FireShootImage()
    {
        FireShoot.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        FireShoot.SetActive(false);
    }
}
