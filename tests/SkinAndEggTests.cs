/*
 * Tests for two behaviours: how SkinPlyer turns the skin number saved under "CSN" into sprites and
 * saves it again on key M, and how the egg scripts record found eggs in PlayerPrefs under "EsEgg",
 * "TirEgg" and "MonsterEgg". Helpers build the scripts through reflection and Level, and each test
 * begins with Scene.Fresh so the engine and the prefs file start empty.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using static Level;

public class SkinAndEggTests
{
    /// <summary>
    /// Gives every public Sprite field a sprite named after the field, and every SpriteRenderer
    /// field a renderer on a new object, so Shown can tell by name which sprite each renderer ended
    /// up with.
    /// </summary>
    static SkinPlyer Skins()
    {
        SkinPlyer s = Go("player").Add<SkinPlyer>();
        foreach (FieldInfo f in typeof(SkinPlyer).GetFields())
        {
            if (f.FieldType == typeof(Sprite)) f.SetValue(s, new Sprite { name = f.Name });
            if (f.FieldType == typeof(SpriteRenderer)) f.SetValue(s, Go(f.Name).Add<SpriteRenderer>());
        }
        return s;
    }

    /// <summary>
    /// Reads the renderer fields in the order reflection returns them; the expected arrays in the
    /// test depend on that order.
    /// </summary>
    static string[] Shown(SkinPlyer s) => typeof(SkinPlyer).GetFields().Where(f => f.FieldType == typeof(SpriteRenderer))
        .Select(f => ((SpriteRenderer)f.GetValue(s)).sprite.name).ToArray();

    [Fact]
    public void TheSavedSkinNumberPicksTheSpritesAndKeyMSavesIt()
    {
        Scene.Fresh();
        // The number is saved before the script is built, so the first frame already finds skin 3.
        PlayerPrefs.SetInt("CSN", 3);
        SkinPlyer s = Skins();
        Host.Frames(1);
        Assert.Equal(new[] { "BadnS3", "BazoRasS3", "DasRasS3", "BazoChpS3", "BAzoGunS3", "DasGunS3", "DaschpS3", "KafshRasS3", "KafshChpS3" }, Shown(s));
        // M saves SkinNum, so after it CSN reads 0 and the renderers switch to the default set.
        s.SkinNum = 0;
        Host.Press(KeyCode.M);
        Host.Frames(1);
        Assert.Equal(0, PlayerPrefs.GetInt("CSN"));
        Assert.Equal(new[] { "badnDef", "BazoRastDef", "DastRastDef", "BazochpDef", "BazoGunDef", "DAstGunDef", "DastChpDef", "kafshRastDef", "KafshChpDef" }, Shown(s));

        Host.Release(KeyCode.M);
        // With 7 saved, load still leaves the first renderer on badnDef.
        PlayerPrefs.SetInt("CSN", 7);
        s.load();
        Assert.Equal("badnDef", Shown(s)[0]);
    }

    /// <summary>
    /// The easter egg page starts inactive so a test can see when the gun turns it on.
    /// </summary>
    static ToFuckGun Gun(float x)
    {
        ToFuckGun gun = Go("gun", x, 0).Trigger().Add<ToFuckGun>();
        gun.EasterEggPage = Go("eggPage").Off();
        gun.particl = Host.MakePrefab(Go("gunBits"));
        return gun;
    }

    /// <summary>
    /// Each shot is a LazerTir-tagged mover marked as an egg shot, placed at x 0 where the tests
    /// put a Box trigger; two frames per shot let each hit be handled before the next shot is made.
    /// </summary>
    static void EggShots(int n)
    {
        for (int i = 0; i < n; i++)
        {
            GameObject shot = Parts.Mover("LazerTir", 0, 0, "eggShot");
            laserTir t = shot.Add<laserTir>();
            t.egg = true;
            t.prticle = Go("spark");
            Host.Frames(2);
        }
    }

    /// <summary>
    /// Placed at x 100, away from the gun at 50 and the box at 0, so only the Monster movers reach
    /// it.
    /// </summary>
    static EasterMonster MonsterEgg()
    {
        EasterMonster m = Go("monsterEgg", 100, 0).Trigger().Add<EasterMonster>();
        m.EsEggPage = Go("monsterPage").Off();
        return m;
    }

    [Fact]
    public void NineEggShotsAndTheSecondMonsterEachCountOneEgg()
    {
        Scene.Fresh();
        ToFuckGun gun = Gun(50);
        Go("box", 0, 0, "Box").Trigger();
        TochGo close = Go("closeBtn").Add<TochGo>();
        close.EsterEggPage = gun.EasterEggPage;
        EasterMonster m = MonsterEgg();
        // Eight shots bring ShootNum to 8 without opening the page; the ninth opens it and sets
        // EsEgg and TirEgg to 1.
        EggShots(8);
        Assert.Equal(8, gun.ShootNum);
        Assert.False(gun.EasterEggPage.activeSelf);
        EggShots(1);
        Assert.True(gun.EasterEggPage.activeSelf);
        Assert.Equal((1, 1), (PlayerPrefs.GetInt("EsEgg"), PlayerPrefs.GetInt("TirEgg")));
        close.TouchToGO();
        Host.Frames(2);
        Assert.False(gun.EasterEggPage.activeSelf);

        // The second Monster starts a delay, and the page opens between 1.45 s and 1.55 s later;
        // EsEgg adds up to 2 across both eggs.
        Parts.Mover("Monster", 100);
        Host.Frames(1);
        Parts.Mover("Monster", 100);
        Host.Seconds(1.45f);
        Assert.False(m.EsEggPage.activeSelf);
        Host.Seconds(0.1f);
        Assert.True(m.EsEggPage.activeSelf);
        Assert.Equal((2, 1), (PlayerPrefs.GetInt("EsEgg"), PlayerPrefs.GetInt("MonsterEgg")));

        // A LazerTir at the gun's own x destroys it, which Unity's overloaded == null reports.
        Parts.Mover("LazerTir", 50);
        Host.Frames(2);
        Assert.True(gun == null);
    }

    [Fact]
    public void EggsFoundBeforeAreNotCountedAgainAfterALoad()
    {
        Scene.Fresh();
        // With both flags already set, neither page opens and EsEgg stays 0, even after ten shots
        // and with ShootNum forced to 9.
        PlayerPrefs.SetInt("TirEgg", 1);
        PlayerPrefs.SetInt("MonsterEgg", 1);
        ToFuckGun gun = Gun(50);
        Go("box", 0, 0, "Box").Trigger();
        EasterMonster m = MonsterEgg();
        Host.Frames(1);
        EggShots(10);
        gun.ShootNum = 9;
        Host.Frames(1);
        Parts.Mover("Monster", 100);
        Parts.Mover("Monster", 100);
        Host.Seconds(2);
        Assert.False(gun.EasterEggPage.activeSelf || m.EsEggPage.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("EsEgg"));
    }
}
