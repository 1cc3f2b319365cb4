/*
 * Applies one of seven sprite sets to nine SpriteRenderers, picking the set by an integer stored
 * in PlayerPrefs under "CSN". load reads that key into SkinNum and assigns the matching set. Start
 * calls load once. Holding M writes the current SkinNum back to the key and reloads, so a value
 * typed into SkinNum in the Inspector can be saved and previewed in play mode.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkinPlyer : MonoBehaviour
{

    /// <summary>
    /// Targets of load. Each set below has one sprite per renderer, paired up by the order of the
    /// assignments in each branch.
    /// </summary>
    public SpriteRenderer BadnBase;
    public SpriteRenderer BazoRastBase;
    public SpriteRenderer DastRastBase;

    public SpriteRenderer BazoChpBase;
    public SpriteRenderer BazoGunBase;
    public SpriteRenderer DAstGunBase;
    public SpriteRenderer DastChpBase;

    public SpriteRenderer KafshRastBase;
    public SpriteRenderer KafshChpBase;

    /// <summary>
    /// Set 0, used when CSN was never saved, because GetInt returns 0 for a missing key.
    /// </summary>
    public Sprite badnDef;
    public Sprite BazoRastDef;
    public Sprite DastRastDef;
    public Sprite BazoGunDef;
    public Sprite DAstGunDef;
    public Sprite BazochpDef;
    public Sprite DastChpDef;
    public Sprite kafshRastDef;
    public Sprite KafshChpDef;

    //skin1

    public Sprite BadnS1;
    /// <summary>
    /// Sets 1 to 6 follow the same nine-sprite layout. A new set needs nine fields and a new branch
    /// in load.
    /// </summary>
    public Sprite BazoRasS1;
    public Sprite DasRasS1;
    public Sprite BAzoGunS1;
    public Sprite DasGunS1;
    public Sprite BazoChpS1;
    public Sprite DaschpS1;
    public Sprite KafshRasS1;
    public Sprite KafshChpS1;

    //skin2


    public Sprite BadnS2;
    public Sprite BazoRasS2;
    public Sprite DasRasS2;
    public Sprite BAzoGunS2;
    public Sprite DasGunS2;
    public Sprite BazoChpS2;
    public Sprite DaschpS2;
    public Sprite KafshRasS2;
    public Sprite KafshChpS2;
    //skin3
    public Sprite BadnS3;
    public Sprite BazoRasS3;
    public Sprite DasRasS3;
    public Sprite BAzoGunS3;
    public Sprite DasGunS3;
    public Sprite BazoChpS3;
    public Sprite DaschpS3;
    public Sprite KafshRasS3;
    public Sprite KafshChpS3;


    //skin4
    public Sprite BadnS4;
    public Sprite BazoRasS4;
    public Sprite DasRasS4;
    public Sprite BAzoGunS4;
    public Sprite DasGunS4;
    public Sprite BazoChpS4;
    public Sprite DaschpS4;
    public Sprite KafshRasS4;
    public Sprite KafshChpS4;


    //skin5
    public Sprite BadnS5;
    public Sprite BazoRasS5;
    public Sprite DasRasS5;
    public Sprite BAzoGunS5;
    public Sprite DasGunS5;
    public Sprite BazoChpS5;
    public Sprite DaschpS5;
    public Sprite KafshRasS5;
    public Sprite KafshChpS5;


    //skin6

    public Sprite BadnS6;
    public Sprite BazoRasS6;
    public Sprite DasRasS6;
    public Sprite BAzoGunS6;
    public Sprite DasGunS6;
    public Sprite BazoChpS6;
    public Sprite DaschpS6;
    public Sprite KafshRasS6;
    public Sprite KafshChpS6;


    /// <summary>
    /// Active set index, 0 to 6. load overwrites it from PlayerPrefs, so an edit only survives if M
    /// saves it first.
    /// </summary>
    public int SkinNum;

    
    // Start is called before the first frame update
    void Start()
    {
        load();
    }

    // Update is called once per frame
    void Update()
    {

        // GetKey is true on every frame M is held, so the save and the reload repeat until it is
        // released. Each pass gives the same result.
        if (Input.GetKey(KeyCode.M))
        {
            PlayerPrefs.SetInt("CSN", SkinNum);
            load();
        }


    }


    public void load()
    {
        // A fresh install reads 0 and gets the default set. A stored value outside 0 to 6 matches
        // no branch and leaves every renderer with its current sprite.
        SkinNum = PlayerPrefs.GetInt("CSN");
        Debug.Log("skin" + SkinNum);
        // The ifs are independent, but only one can match, since SkinNum does not change inside
        // load.
        if (SkinNum == 0)
        {
            BadnBase.sprite = badnDef;
            BazoRastBase.sprite = BazoRastDef;
            DastRastBase.sprite = DastRastDef;
            BazoGunBase.sprite = BazoGunDef;
            DAstGunBase.sprite = DAstGunDef;
            BazoChpBase.sprite = BazochpDef;
            DastChpBase.sprite = DastChpDef;
            KafshRastBase.sprite = kafshRastDef;
            KafshChpBase.sprite = KafshChpDef;
            
            

        }

        // Every branch assigns the same nine renderers in the same order, so adding a renderer
        // means adding one line to all seven branches.
        if (SkinNum == 1)
        {
            BadnBase.sprite = BadnS1;
            BazoRastBase.sprite = BazoRasS1;
            DastRastBase.sprite = DasRasS1;
            BazoGunBase.sprite = BAzoGunS1;
            DAstGunBase.sprite = DasGunS1;
            BazoChpBase.sprite = BazoChpS1;
            DastChpBase.sprite = DaschpS1;
            KafshRastBase.sprite = KafshRasS1;
            KafshChpBase.sprite = KafshChpS1;



        }

        if (SkinNum == 2)
        {
            BadnBase.sprite = BadnS2;
            BazoRastBase.sprite = BazoRasS2;
            DastRastBase.sprite = DasRasS2;
            BazoGunBase.sprite = BAzoGunS2;
            DAstGunBase.sprite = DasGunS2;
            BazoChpBase.sprite = BazoChpS2;
            DastChpBase.sprite = DaschpS2;
            KafshRastBase.sprite = KafshRasS2;
            KafshChpBase.sprite = KafshChpS2;




        }

        if (SkinNum == 3)
        {
            BadnBase.sprite = BadnS3;
            BazoRastBase.sprite = BazoRasS3;
            DastRastBase.sprite = DasRasS3;
            BazoGunBase.sprite = BAzoGunS3;
            DAstGunBase.sprite = DasGunS3;
            BazoChpBase.sprite = BazoChpS3;
            DastChpBase.sprite = DaschpS3;
            KafshRastBase.sprite = KafshRasS3;
            KafshChpBase.sprite = KafshChpS3;



        }

        if (SkinNum == 4)
        {
            BadnBase.sprite = BadnS4;
            BazoRastBase.sprite = BazoRasS4;
            DastRastBase.sprite = DasRasS4;
            BazoGunBase.sprite = BAzoGunS4;
            DAstGunBase.sprite = DasGunS4;
            BazoChpBase.sprite = BazoChpS4;
            DastChpBase.sprite = DaschpS4;
            KafshRastBase.sprite = KafshRasS4;
            KafshChpBase.sprite = KafshChpS4;



        }

        if (SkinNum == 5)
        {
            BadnBase.sprite = BadnS5;
            BazoRastBase.sprite = BazoRasS5;
            DastRastBase.sprite = DasRasS5;
            BazoGunBase.sprite = BAzoGunS5;
            DAstGunBase.sprite = DasGunS5;
            BazoChpBase.sprite = BazoChpS5;
            DastChpBase.sprite = DaschpS5;
            KafshRastBase.sprite = KafshRasS5;
            KafshChpBase.sprite = KafshChpS5;



        }

        if (SkinNum == 6)
        {
            BadnBase.sprite = BadnS6;
            BazoRastBase.sprite = BazoRasS6;
            DastRastBase.sprite = DasRasS6;
            BazoGunBase.sprite = BAzoGunS6;
            DAstGunBase.sprite = DasGunS6;
            BazoChpBase.sprite = BazoChpS6;
            DastChpBase.sprite = DaschpS6;
            KafshRastBase.sprite = KafshRasS6;
            KafshChpBase.sprite = KafshChpS6;



        }
        
      
    }
}
