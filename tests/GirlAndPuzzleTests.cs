/*
 * Checks the girl's movement and the basket, the ice bridges, the laser and the code pad by
 * building each piece with Level helpers. Each test drives the pieces through flags, moves, clicks
 * and typed characters. Manager supplies a LevelManeger whose sc2 starts off. Basket supplies a
 * basket wired to a camera follower, a gravity-free girl body and button groups. Hack supplies the
 * code pad. The tests check ball respawn, girl velocity, ball counting and the hand-back of
 * control, bridge breaking, the laser kill, and the right and wrong code paths.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Level;

public class GirlAndPuzzleTests
{
    /// <summary>
    /// sc2 starts inactive so a test can see it switch on. A disabled Player is added alongside it.
    /// </summary>
    static LevelManeger Manager()
    {
        LevelManeger lm = Go("LevelManeger").Add<LevelManeger>();
        lm.sc2 = Go("sc2").Off();
        lm.lvl = "none";
        Go("player").Add<Player>().enabled = false;
        return lm;
    }

    /// <summary>
    /// needed becomes tedadTopa. The girl starts at x 3 with gravity 0, so only set velocities move
    /// her. posGirl at x -5 is where she is expected once the basket is full. plyrbtn and plyrCAM
    /// start off, so seeing them on shows control was handed back.
    /// </summary>
    static Basket Basket(int needed)
    {
        NewCamFollow cam = Go("cam").Add<NewCamFollow>();
        cam.pleyr = Go("p");
        cam.plyrCAM = Go("plyrCAM").Off();
        cam.girlCAM = Go("girlCAM");
        Basket b = Go("basket", 20, 0).Trigger(4, 4).Add<Basket>();
        b.txtNum = Go("count").Add<Text>();
        b.animpol = Go("bridge").Add<Animator>();
        b.EsmAnim = "open";
        b.tedadTopa = needed;
        b.girl = Go("Girl", 3, 0, "Girl");
        b.girl.Add<Rigidbody2D>().gravityScale = 0;
        b.posGirl = Go("girlBack", -5, 0).transform;
        b.particle = Host.MakePrefab(Go("poof"));
        b.coll = Go("girlWall");
        b.btn = Go("basketBtn");
        b.girlbtn = Go("girlBtns");
        b.plyrbtn = Go("playerBtns").Off();
        return b;
    }

    [Fact]
    public void TheGirlBringsBallsToTheBasketThatHandsControlBack()
    {
        Scene.Fresh();
        Basket b = Basket(2);
        Girlmove g = b.girl.Add<Girlmove>();
        g.speed = 5;
        killGrBox pit = Go("pit", 10, -5).Trigger().Add<killGrBox>();
        pit.gameObject.Add<AudioSource>();
        pit.RespawnPoint = Go("ballStart", 0, 5);
        pit.particl = Host.MakePrefab(Go("splash"));
        // The ball starts inside pit, so within two frames it is moved to RespawnPoint (0, 5) and
        // the pit sound plays.
        GameObject ball = pit.box = Parts.Mover("GrBox", 10, -5, "ball");
        Host.Frames(2);
        Assert.Equal(new Vector3(0, 5, 0), ball.transform.position);
        Assert.True(pit.gameObject.Playing());

        // With rastB and balaB held, velocity is speed 5 on both axes. Releasing both zeroes it
        // within a frame.
        g.rastB = g.balaB = true;
        Host.Seconds(1);
        Assert.Equal(new Vector2(5, 5), b.girl.GetComponent<Rigidbody2D>().velocity);
        g.rastB = g.balaB = false;
        Host.Frames(1);
        Assert.Equal(Vector2.zero, b.girl.GetComponent<Rigidbody2D>().velocity);

        // The count text rises to 1 when a ball enters and falls back to 0 when it leaves.
        ball.MoveTo(20);
        Assert.Equal("1", b.txtNum.text);
        ball.MoveTo(30);
        Host.Frames(1);
        Assert.Equal("0", b.txtNum.text);
        // chapB is set and two balls are inside, which meets tedadTopa 2. The bridge's open bool
        // is set, the girl returns to posGirl and chapB is cleared. coll is destroyed, and the
        // buttons and camera switch to the player.
        g.chapB = true;
        ball.MoveTo(20);
        Parts.Mover("GrBox", 20, 0, "ball2");
        Host.Frames(2);
        Assert.True(b.animpol.GetBool("open"));
        Assert.Equal(new Vector3(-5, 0, 0), b.girl.transform.position);
        Assert.False(g.chapB);
        Assert.True(b.coll == null && b.plyrbtn.activeSelf && !b.girlbtn.activeSelf && !b.btn.activeSelf);
        Assert.True(Object.FindObjectOfType<NewCamFollow>().plyrCAM.activeSelf);

        // After completion, ball3 enters and ball leaves, giving a count of 2. plyrbtn stays off,
        // so the hand-back does not repeat here.
        b.plyrbtn.SetActive(false);
        Parts.Mover("GrBox", 20, 0, "ball3");
        Host.Frames(2);
        ball.MoveTo(40);
        Host.Frames(2);
        Assert.Equal("2", b.txtNum.text);
        Assert.False(b.plyrbtn.activeSelf);
    }

    [Fact]
    public void TheIceBridgeBreaksAndTheLaserKillsTheGirl()
    {
        Scene.Fresh();
        LevelManeger lm = Manager();
        Basket b = Basket(99);
        GameObject girl = b.girl.Trigger(1, 1, true);
        girl.Add<Girlmove>();
        PolYakhi[] bridges = new PolYakhi[2];
        for (int i = 0; i < 2; i++)
        {
            // Bridges sit at x 40 and 80 and share the same basket.
            bridges[i] = Go("bridgeTrigger", 40 * i + 40, 0).Trigger().Add<PolYakhi>();
            bridges[i].Polykhi = Go("iceBridge");
            bridges[i].particleYakh = Go("iceBits").Off();
            bridges[i].baskt = b.gameObject;
            bridges[i].limit = Go("limit");
        }
        Laser_KIll laser = Go("laser", 3, 0).Trigger().Add<Laser_KIll>();
        laser.gameObject.Add<AudioSource>();
        laser.particledeat = Host.MakePrefab(Go("ash"));
        // The girl starts on the laser at x 3. After two frames she is inactive, sc2 is on and the
        // laser sound plays.
        Host.Frames(2);
        Assert.False(girl.activeSelf);
        Assert.True(lm.sc2.activeSelf && laser.gameObject.Playing());

        // A player mover at x 40 breaks only the first bridge. Its trigger is destroyed, the ice
        // hidden and the bits shown, but its limit survives.
        Parts.Mover("Player", 40);
        Host.Frames(1);
        Assert.True(bridges[0] == null && !bridges[0].Polykhi.activeSelf && bridges[0].particleYakh.activeSelf);
        Assert.True(bridges[0].limit != null && bridges[1] != null);
        // Setting topayeToosh to 15 breaks the second bridge with no contact and also destroys its
        // limit.
        b.topayeToosh = 15;
        Host.Frames(1);
        Assert.True(bridges[1] == null && bridges[1].limit == null && bridges[1].particleYakh.activeSelf);
    }

    /// <summary>
    /// sabz, qermz and sfid are the colours the tests expect for a right code, a wrong code and the
    /// reset. Map and DoorTriger start off.
    /// </summary>
    static hack Hack()
    {
        hack h = Go("hack").Add<hack>();
        h.ramz = Go("code").Add<Text>();
        h.ChizDoresh = Go("screen").Add<SpriteRenderer>();
        h.pop = Go("pop").Add<Animator>();
        h.sabz = new Color(0, 1, 0);
        h.qermz = new Color(1, 0, 0);
        h.sfid = Color.white;
        h.Btns = Go("keys");
        h.Map = Go("map").Off();
        h.DoorTriger = Go("doorTrigger").Off();
        return h;
    }

    /// <summary>
    /// Each character is sent with a trailing space, matching the spaced text read back from ramz.
    /// </summary>
    static void Type(hack h, string code)
    {
        foreach (char c in code) h.dokme(c + " ");
    }

    [Fact]
    public void ThePuzzleOpensAndTheRightCodeOpensTheMap()
    {
        Scene.Fresh();
        hack h = Hack();
        puzlleOpen door = Go("puzzleDoor", 5, 5).Trigger().Add<puzlleOpen>();
        door.PuzzleCam = Go("puzzleCam").Off();
        door.PlayerCam = Go("playerCam");
        door.Plyer = Go("player");
        door.btns = Go("btns");
        door.btn = Go("openBtn");
        door.hack = h.gameObject.Off();
        door.homme = door.Azbiron = true;
        // A click at (5.2, 4.9), near the door at (5, 5), opens the puzzle: PuzzleCam and hack
        // turn on, and the player view and buttons turn off.
        Host.Frames(1);
        Host.Click(new Vector2(5.2f, 4.9f));
        Assert.True(door.PuzzleCam.activeSelf && h.gameObject.activeSelf);
        Assert.False(door.PlayerCam.activeSelf || door.Plyer.activeSelf || door.btns.activeSelf || door.btn.activeSelf);
        door.ClosePuzzle();
        Assert.True(door.PlayerCam.activeSelf && door.Plyer.activeSelf && !door.PuzzleCam.activeSelf);
        door.OpenPuzzle();
        Assert.True(door.PuzzleCam.activeSelf && !door.Plyer.activeSelf);
        // With Azbiron false, a click ends with the player view and btn shown and PuzzleCam off.
        door.Azbiron = false;
        Host.Click(new Vector2(5, 5));
        Assert.True(door.Plyer.activeSelf && door.btn.activeSelf && !door.PuzzleCam.activeSelf);

        // The right code sets Hacked, shows Map and DoorTriger, hides Btns, turns the text green
        // and sets pop's rot.
        Type(h, "POPISDOD");
        Assert.True(h.Hacked && h.Map.activeSelf && h.DoorTriger.activeSelf && !h.Btns.activeSelf);
        Assert.Equal(h.sabz, h.ramz.color);
        Assert.True(h.pop.GetBool("rot"));
    }

    [Fact]
    public void AWrongCodeShowsRedForASecondThenResets()
    {
        Scene.Fresh();
        hack h = Hack();
        Host.Frames(1);
        // After eight wrong characters the extra "AB" is ignored, so the text keeps the eight
        // spaced characters.
        Type(h, "POPISDOX");
        Type(h, "AB");
        Assert.Equal("P O P I S D O X ", h.ramz.text);
        // The screen turns red at once and the text is red at 0.9 s. By 1.1 s the text is empty
        // and the screen white, Map stays hidden, and a retry with the right code works.
        Assert.Equal(h.qermz, h.ChizDoresh.color);
        Host.Seconds(0.9f);
        Assert.Equal(h.qermz, h.ramz.color);
        Host.Seconds(0.2f);
        Assert.Equal(("", h.sfid), (h.ramz.text, h.ChizDoresh.color));
        Assert.False(h.Map.activeSelf);
        Type(h, "POPISDOD");
        Assert.True(h.Hacked);
    }
}
