/*
 * Builds late-game pieces by hand in one scene and walks a mover through them in order. After each
 * step it checks active flags, collider states, animator parameters and timings. The first test
 * covers the key door, the teleport button, the lift ride and return, and the end sequence. It
 * then covers the near/win button fade, the one-shot triggers, and the elevator that counts floors
 * down before loading scene "ending". The second test calls cutscene methods directly. It also
 * checks that a splat is spawned only when a body on layer 9 touches the blood trigger.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Level;

public class EndingTests
{
    [Fact]
    public void DoorsTeleportElevatorCutscenesAndTheEndingWork()
    {
        Scene.Fresh();
        // loaded counts loads of build index 3, which pins the moment the elevator finishes.
        int loaded = 0;
        Host.AddScene(3, "ending", () => loaded++);
        Player p = Player(200);
        DarTeleBazShe door = Go("key", 0, 0).Add<DarTeleBazShe>().Wired();
        door.gameObject.Add<CircleCollider2D>().isTrigger = true;
        door.teleColl.Trigger();
        telePort tele = Go("tele").Add<telePort>().Wired();
        tele.gameObject.Add<AudioSource>();
        tele.WhereToGo = Go("there", 40, 2).transform;
        tele.Player = p.transform;
        tele.cam = Go("cam").transform;
        tele.timeToShowScWhite = 0.5f;
        popElevator elev = Go("elevator").Add<popElevator>().Wired();
        elev.gameObject.Add<AudioSource>();
        elev.shomare = Go("floor").Add<Text>();
        elev.lvlName = "ending";
        setPlayerDown ride = Go("ride", 10, 0).Trigger().Add<setPlayerDown>().Wired();
        ride.plyer = p.gameObject;
        ride.asansorr = Go("lift").Add<Animator>();
        AsabBargasht back = Go("back", 20, 0).Trigger().Add<AsabBargasht>();
        FaalLastShit end = Go("end", 30, 0).Trigger().Add<FaalLastShit>().Wired();
        end.elev = ride.asansorr;
        OnOffBtn near = Go("near", 60, 0).Trigger().Add<OnOffBtn>().Wired();
        near.btn.Add<Animator>();
        WinSet win = Go("win", 70, 0).Trigger().Add<WinSet>().Wired();
        win.mireBiron = true;
        setTruebYtrigger once = Go("once", 80, 0).Trigger().Add<setTruebYtrigger>().Wired();
        TaleOnkon tale = Go("tale", 80, 0).Trigger().Add<TaleOnkon>().Wired();
        // Every listed part starts inactive. teleColl is then switched back on so the test can see
        // that its collider stays disabled until the key is used.
        foreach (GameObject g in new[] { door.CamShow, door.particlKilid, door.teleColl, elev.blackSc, elev.loadingscene, end.lastPage, end.BlackPage, near.btn, win.win, once.objecttrue, tale.tale })
            g.SetActive(false);
        door.teleColl.SetActive(true);
        Host.Frames(2);
        Assert.False(door.teleColl.GetComponent<BoxCollider2D>().enabled || door.KlidRoDar.activeSelf);

        // hero is spawned on the door with rastBtn held. One frame later Klid must be destroyed,
        // KlidRoDar, particlKilid and teleColl's collider turned on, and the door's own
        // CircleCollider2D turned off.
        GameObject hero = Parts.Mover("Player", 0, 0, "hero");
        p.rastBtn = true;
        Host.Frames(1);
        Assert.True(door.Klid == null && door.KlidRoDar.activeSelf && door.teleColl.GetComponent<BoxCollider2D>().enabled && door.particlKilid.activeSelf);
        Assert.False(door.GetComponent<CircleCollider2D>().enabled);
        // At 1 s CamShow is shown and CamDef, BTNs and rastBtn are off. By 4 s CamShow is
        // destroyed and CamDef and BTNs are back.
        Host.Seconds(1);
        Assert.True(door.CamShow.activeSelf && !door.CamDef.activeSelf && !door.BTNs.activeSelf && !p.rastBtn);
        Host.Seconds(3);
        Assert.True(door.CamShow == null && door.CamDef.activeSelf && door.BTNs.activeSelf);

        // TelePortBTN moves the player to WhereToGo (40, 2, 0) and the camera to the same x, y
        // with z -10, all in the same call. It shows ScWhite for timeToShowScWhite, 0.5 s here.
        tele.TelePortBTN();
        Assert.Equal((new Vector3(40, 2, 0), new Vector3(40, 2, -10)), (p.transform.position, tele.cam.position));
        Assert.True(tele.ScWhite.activeSelf && tele.gameObject.Playing());
        Host.Seconds(0.5f);
        Assert.False(tele.ScWhite.activeSelf);

        // Entering ride at x 10 parents the player to Asansor. Asan becomes true within 1.5 s.
        hero.MoveTo(10);
        Host.Frames(1);
        Assert.Same(ride.Asansor.transform, p.transform.parent);
        Host.Seconds(1.5f);
        Assert.True(ride.asansorr.GetBool("Asan"));
        // Reaching back at x 20 unparents the player within 1.6 s, sets raft and clears Asan.
        hero.MoveTo(20);
        Host.Seconds(1.6f);
        Assert.Null(p.transform.parent);
        Assert.True(back.raft && !ride.asansorr.GetBool("Asan"));

        // end reacts in the same call as the move: Rise is set and Btns hidden. BlackPage appears
        // by 15 s, and lastPage between 15 s and 18 s.
        hero.MoveTo(30);
        Assert.True(end.elev.GetBool("Rise") && !end.Btns.activeSelf);
        Host.Seconds(15);
        Assert.True(end.BlackPage.activeSelf && !end.lastPage.activeSelf);
        Host.Seconds(3);
        Assert.True(end.lastPage.activeSelf);

        // near shows its button on entry. Moving to win fades the button and shows win.win, but
        // going back within 0.5 s keeps it visible. Staying on win for 0.5 s hides it.
        hero.MoveTo(60);
        Assert.True(near.btn.activeSelf);
        hero.MoveTo(70);
        Assert.True(near.btn.GetComponent<Animator>().GetBool("fade") && near.btn.activeSelf && win.win.activeSelf);
        hero.MoveTo(60);
        Host.Seconds(0.5f);
        Assert.True(near.btn.activeSelf);
        hero.MoveTo(70);
        Host.Seconds(0.5f);
        Assert.False(near.btn.activeSelf);
        // once and tale share x 80. Their targets show on entry, and both components are destroyed
        // a frame later.
        hero.MoveTo(80);
        Assert.True(once.objecttrue.activeSelf && tale.tale.activeSelf);
        Host.Frames(1);
        Assert.True(once == null && tale == null);

        // useElev shows blackSc at once. A frame later Btn and ElevTrigger are destroyed and the
        // sound plays.
        elev.useElev();
        Assert.True(elev.blackSc.activeSelf);
        Host.Frames(1);
        Assert.True(elev.Btn == null && elev.ElevTrigger == null && elev.gameObject.Playing());
        // The floor text drops by one every 0.7 s: -50 at 35 s and -51 at 35.7 s. Scene 3 loads
        // between 35.7 s and 36.1 s.
        Host.Seconds(0.7f * 50);
        Assert.Equal("-50", elev.shomare.text);
        Host.Seconds(0.7f);
        Assert.Equal("-51", elev.shomare.text);
        Assert.Equal(0, loaded);
        Host.Seconds(0.4f);
        Assert.Equal(1, loaded);
        Assert.Equal("ending", Host.sceneName);
    }

    [Fact]
    public void CutscenesShowAndHideTheirParts()
    {
        Scene.Fresh();
        CutDod cut = Go("cut").Add<CutDod>().Wired();
        afteDemo demo = Go("demo").Add<afteDemo>().Wired();
        playedemo play = Go("play").Add<playedemo>().Wired();
        play.anim = Go("demoAnim").Add<Animator>();
        play.alaki.Add<SpriteRenderer>().enabled = false;
        ShowImageAfterDemo show = Go("show").Add<ShowImageAfterDemo>().Wired();
        Blood blood = Go("blood").Add<Blood>().Wired();
        KhoonTrigger khoon = Go("khoon", 0, 0).Trigger(1, 1, true).Add<KhoonTrigger>();
        // Spawned splats are named "splat(Clone)", which is how Parts.Clones and the lookup below
        // find them.
        khoon.Blood = Host.MakePrefab(Go("splat"));
        foreach (GameObject g in new[] { cut.cutScene, show.screin, blood.bloood, demo.cam, demo.plyr })
            g.SetActive(false);
        // One frame in, playedemo has enabled alaki's renderer and set demo.
        Host.Frames(1);
        Assert.True(play.alaki.GetComponent<Renderer>().enabled && play.anim.GetBool("demo"));

        // OpenCut shows cutScene and hides the player, camera, buttons and door parts. CloseCut
        // destroys cutScene by the next frame and restores Plyr and cam, while doorBtn stays
        // hidden.
        cut.OpenCut();
        Assert.True(cut.cutScene.activeSelf);
        Assert.False(cut.Plyr.activeSelf || cut.cam.activeSelf || cut.btns.activeSelf || cut.doorBtn.activeSelf || cut.doorTrigger.activeSelf);
        cut.CloseCut();
        Host.Frames(1);
        Assert.True(cut.cutScene == null && cut.Plyr.activeSelf && cut.cam.activeSelf && !cut.doorBtn.activeSelf);
        demo.afterCut();
        Assert.True(demo.cam.activeSelf && !demo.cut.activeSelf && !demo.plyr.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("lastDemo"));
        show.PlayeScren();
        blood.bloodTrue();
        Assert.True(show.screin.activeSelf && blood.bloood.activeSelf);

        // A body left on the default layer over khoon spawns no splat.
        GameObject rock = Go("rock", 0, 0).Body(1, 1);
        Host.Frames(1);
        Assert.Equal(0, Parts.Clones("splat"));
        // A layer 9 body moved onto khoon spawns exactly one splat; Single throws on zero or
        // several. The splat's x scale lies between 0.7 and 1.
        GameObject body = Go("part", 5, 0).Body(1, 1);
        body.layer = 9;
        body.MoveTo(0);
        Transform splat = Host.FindAll<Transform>().Single(t => t.name == "splat(Clone)");
        Assert.InRange(splat.localScale.x, 0.7f, 1);
    }
}
