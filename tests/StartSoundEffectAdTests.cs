/*
 * Tests for scene changes driven by the logo and movie scenes, for the sound scripts, for the
 * visual effects and time scaling, and for the Tapsell native banner ad record. Times are moved
 * forward with Host.Seconds and Host.Frames, and assertions are placed on both sides of each
 * expected switch. Text written to the console is captured by Log, because the movie and ad code
 * report there.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Level;

public class StartSoundEffectAdTests
{
    /// <summary>
    /// Sends Console.Out to a StringWriter while the action runs and restores the old writer in
    /// finally, even if the action throws; returns everything written.
    /// </summary>
    static string Log(Action a)
    {
        TextWriter old = Console.Out;
        var w = new StringWriter();
        Console.SetOut(w);
        try { a(); } finally { Console.SetOut(old); }
        return w.ToString();
    }

    [Fact]
    public void TheLogoAndTheMovieLoadSceneOne()
    {
        Scene.Fresh();
        Host.AddScene(0, "logo", Logo);
        Host.AddScene(1, "level", () => { });
        Host.AddScene(2, "movie", () => Go("movie").Add<movie>());
        Host.LoadScene(0);
        // The logo scene is still showing at 1.98 s and has loaded scene 1 by 2.02 s.
        Host.Seconds(1.98f);
        Assert.Equal("logo", Host.sceneName);
        Host.Seconds(0.04f);
        Assert.Equal("level", Host.sceneName);
        Host.LoadScene("movie");
        // The movie scene writes its clip name to the console on its first frame, then loads the
        // level between 3.87 s and 3.91 s after that.
        Assert.Contains("MG anim.mp4", Log(() => Host.Frames(1)));
        Host.Seconds(3.86f);
        Assert.Equal("movie", Host.sceneName);
        Host.Seconds(0.04f);
        Assert.Equal("level", Host.sceneName);
    }

    [Fact]
    public void SoundsPlayWithTheirPitchAndReverbFollowsThePlayer()
    {
        Scene.Fresh();
        BarkhordSound knock = Sound("knock").Trigger(1, 1, true).Add<BarkhordSound>();
        Brkhord2 thud = Sound("thud").Trigger(1, 1, true).Add<Brkhord2>();
        // Setting min equal to max makes the random pitch and volume exact, so the test can
        // compare 1.5 and 0.3 directly.
        thud.PichMin = thud.PichMax = 1.5f;
        thud.VulMin = thud.VulMax = 0.3f;
        AudioSource hum = Sound("hum").Add<RandomPich>().GetComponent<AudioSource>();
        // Wired makes the one and two objects; their reverb filters start off so turning them on
        // can be seen.
        Reverb cave = Go("cave", 10, 0).Trigger().Add<Reverb>().Wired();
        cave.one.Add<AudioReverbFilter>().enabled = false;
        cave.two.Add<AudioReverbFilter>().enabled = false;
        SoundAsan asan = Go("asan").Add<SoundAsan>().Wired();
        SounLehKon leh = Go("leh").Add<SounLehKon>().Wired();
        playSound ps = Go("ps").Add<playSound>().Wired();
        play_lastShit last = Go("last").Add<play_lastShit>().Wired();
        // Every wired sound object gets an AudioSource, so each play method has something to
        // start.
        GameObject[] sources = { asan.sound, leh.sounLeh, leh.soundDasgahLehing, ps.soundd, last.s1, last.s2, last.s3 };
        foreach (GameObject g in sources) g.Add<AudioSource>();
        Host.Frames(1);
        // RandomPich sets a pitch between 0.8 and 1.2 in the first frame, and the second check
        // shows the default of 1 was changed.
        Assert.InRange(hum.pitch, 0.8f, 1.2f);
        Assert.NotEqual(1, hum.pitch);

        GameObject rock = Parts.Mover("Untagged", 0, 0, "rock");
        // The rock gets a solid collider, so the knock and thud scripts react to a collision
        // rather than a trigger.
        rock.GetComponent<Collider2D>().isTrigger = false;
        Host.Frames(1);
        AudioSource k = knock.GetComponent<AudioSource>(), t = thud.GetComponent<AudioSource>();
        Assert.True(k.isPlaying && t.isPlaying);
        // BarkhordSound picks its own pitch in 0.6 to 2 and its volume in 0.004 to 0.01.
        Assert.InRange(k.pitch, 0.6f, 2);
        Assert.InRange(k.volume, 0.004f, 0.01f);
        Assert.Equal((1.5f, 0.3f), (t.pitch, t.volume));

        // A Player inside the cave at x 10 turns reverb on and enables both filters; after moving
        // to x 30, reverb and the first filter are off again.
        GameObject hero = Parts.Mover("Player", 10);
        Host.Frames(2);
        Assert.True(cave.reverb && cave.one.GetComponent<AudioReverbFilter>().enabled && cave.two.GetComponent<AudioReverbFilter>().enabled);
        hero.MoveTo(30);
        Assert.False(cave.reverb || cave.one.GetComponent<AudioReverbFilter>().enabled);

        // Each public play method starts its source; playSound also sets a pitch between 0.9 and
        // 1.2.
        asan.playSeda();
        leh.sedayeLehingT();
        leh.DastgaTrue();
        ps.PlySound();
        last.ply1();
        last.ply2();
        last.ply3();
        Assert.All(sources, g => Assert.True(g.Playing()));
        Assert.InRange(ps.soundd.GetComponent<AudioSource>().pitch, 0.9f, 1.2f);
    }

    [Fact]
    public void EffectsFlashShakeScrambleFallApartAndSlowTime()
    {
        Scene.Fresh();
        ColorParty party = Go("party").Add<ColorParty>();
        party.gameObject.Add<SpriteRenderer>();
        party.timego = 0.5f;
        party.color1 = new Color(1, 0, 0);
        party.color2 = new Color(0, 0, 1);
        // The shake object starts at y 5, and its speed of 0.25 is what the later y of 4.75 comes
        // from.
        shake jitter = Go("jitter", 0, 5).Add<shake>();
        jitter.speed = 0.25f;
        randomString letters = Go("letters").Add<randomString>();
        letters.gameObject.Add<Text>();
        letters.harfHa = new[] { "A", "B" };
        sfroYek bits = Go("bits").Add<sfroYek>();
        bits.txt = Go("bitsText").Add<Text>();
        fuckoff body = Go("body").Add<fuckoff>().Wired();
        body.gameObject.Add<Animator>();
        BoxDestroyP crate = Go("crateBits").Add<BoxDestroyP>();
        crate.timetoFuck = 1;
        slowMotion slow = Go("slow").Add<slowMotion>();
        Host.Frames(1);
        Assert.Equal(party.color1, party.GetComponent<SpriteRenderer>().color);
        // On the first frame shake has moved down by its speed, from 5 to 4.75, and on the next
        // frame it is back at 5. ColorParty starts on color1, and sfroYek writes only 0, 1 and
        // spaces.
        Assert.Equal(4.75f, jitter.transform.position.y, 4);
        Assert.False(body.psBlood.activeSelf);
        Assert.Matches("^[01 ]+$", bits.txt.text);
        Host.Frames(1);
        Assert.Equal(5, jitter.transform.position.y, 4);
        Host.Seconds(0.5f);
        // ColorParty swaps colour every timego of 0.5 s. BoxDestroyP destroys itself after
        // timetoFuck, here 1 s.
        Assert.Equal(party.color2, party.GetComponent<SpriteRenderer>().color);
        Assert.Contains(letters.GetComponent<Text>().text, letters.harfHa);
        Host.Seconds(0.5f);
        Assert.Equal(party.color1, party.GetComponent<SpriteRenderer>().color);
        Assert.True(crate == null);

        // E adds a Rigidbody2D to kale and parchpP, shows both blood objects and turns the
        // Animator off.
        Host.Press(KeyCode.E);
        Host.Frames(1);
        Assert.True(body.kale.GetComponent<Rigidbody2D>() != null && body.parchpP.GetComponent<Rigidbody2D>() != null);
        Assert.True(body.psBlood.activeSelf && body.psBlood2.activeSelf && !body.GetComponent<Animator>().enabled);

        // Slow motion sets timeScale to 0.05 at once, brings it to between 0.5 and 0.6 after one
        // second and back to 1 after two.
        slow.DoSlowmotion();
        Assert.Equal(0.05f, Time.timeScale);
        Host.Seconds(1);
        Assert.InRange(Time.timeScale, 0.5f, 0.6f);
        Host.Seconds(1);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void ANativeBannerAdGivesItsRecordAndReportsAClick()
    {
        // Built directly, with no scene, because only the ad's record and its logging are under
        // test.
        var ad = new TapsellSDK.TapsellNativeBannerAd { adId = "ad7", zoneId = "zone3", title = "T", description = "D", callToActionText = "Go", iconImage = new Texture2D() };
        Assert.Equal(("T", "D", "Go"), (ad.GetTitle(), ad.GetDescription(), ad.GetCallToAction()));
        Assert.Same(ad.iconImage, ad.GetIcon());
        Assert.Null(ad.GetPortraitBannerImage() ?? ad.GetLandscapeBannerImage());
        // Clicked writes both the zone id and the ad id to the console.
        string log = Log(ad.Clicked);
        Assert.Contains("zone3", log);
        Assert.Contains("ad7", log);
    }
}
