/*
 * Tests for the trap scripts: a pressure plate that fires an arrow at the player, guns that spawn
 * dart prefabs when something enters them, groups of targets hit by lasers, lights and triggers
 * that depend on other objects, and traps that pulse or strike on timers. Bodies are placed by x
 * position so that overlap decides which triggers fire, and Parts.Clones counts spawned prefabs by
 * their "(Clone)" name. Each test calls Scene.Fresh, and its assertions depend on how many frames
 * or seconds have passed between steps.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Level;

public class TrapTests
{

    /// <summary>
    /// Builds a 2 by 2 trigger gun with a dart prefab, a muzzle 3 units above it and its own sound;
    /// tale and once set the gun's tale and BedonLaser fields.
    /// </summary>
    static guns Gun(float x, bool tale = false, bool once = false)
    {
        guns g = Go("gun", x, 0).Trigger(2, 2).Add<guns>();
        g.gameObject.Add<SpriteRenderer>();
        g.tir = Host.MakePrefab(Go("dart"));
        g.postir = Go("muzzle", x, 3);
        g.AudioGun = Sound("gunSound");
        g.tale = tale;
        g.BedonLaser = once;
        return g;
    }

    [Fact]
    public void ArrowsGunsAndLightsWork()
    {
        Scene.Fresh();
        Player p = Player(100);
        LevelManeger lm = Go("LevelManeger").Add<LevelManeger>();
        lm.sc2 = Go("sc2").Off();
        TirMange plate = Go("plate", 0, 0).Trigger().Add<TirMange>();
        // The arrow waits hidden at the player's x of 100 with a trigger body, so when the plate
        // shows it, it hits the player.
        Tir arrow = Go("arrow", 100, 0).Body(0.3f, 0.3f, true).Off().Add<Tir>();
        plate.tir = arrow.gameObject;
        arrow.pleyr = p.GetComponent<Animator>();
        plate.red = Go("red").Off();
        plate.green = Go("green");
        plate.btn = Go("grabBtn");
        p.gerefte = true;
        guns gun = Gun(10);
        ifLED led = Go("ifLED").Add<ifLED>();
        led.led1 = plate.red;
        led.ledLast = Go("ledLast");
        led.trigger = Go("ledTrigger");
        // The LED stays off because its led1, the plate's red light, is still inactive.
        Host.Frames(2);
        Assert.False(led.ledLast.activeSelf || led.trigger.activeSelf);

        // A Player-tagged walker on the plate at x 0 turns red on and green off, and shows the
        // arrow.
        GameObject walker = Parts.Mover("Player", 0, 0, "walker");
        Host.Frames(1);
        Assert.True(plate.red.activeSelf && !plate.green.activeSelf && arrow.gameObject.activeSelf);
        // Two frames later the arrow has hit the player: the grab button is destroyed, gerefte is
        // cleared, the player is disabled, and the arrow is parented to it with its body and
        // collider removed. The red light that is now on also lights the LED.
        Host.Frames(2);
        Assert.True(plate.btn == null && !p.gerefte);
        Assert.True(led.ledLast.activeSelf && led.trigger.activeSelf);
        Assert.False(p.enabled);
        Assert.Same(p.transform, arrow.transform.parent);
        Assert.True(arrow.GetComponent<Rigidbody2D>() == null && arrow.GetComponent<Collider2D>() == null);
        Assert.True(arrow.pleyr.GetBool("Tir") && lm.sc2.activeSelf);

        // A stray arrow landing on a wooden crate is moved to the "poshte player" layer, which the
        // test expects to be layer 8.
        Tir stray = Go("stray", 50, 0).Body(0.3f, 0.3f, true).Add<Tir>();
        Go("crate", 50, 0, "wooden").Trigger();
        Host.Frames(2);
        Assert.Equal(LayerMask.NameToLayer("poshte player"), stray.gameObject.layer);
        Assert.Equal(8, stray.gameObject.layer);

        // Entering the gun at x 10 spawns one dart, plays its sound and hides its sprite and
        // collider; the second dart comes between 0.9 s and 1.05 s later.
        walker.MoveTo(10);
        Assert.Equal(1, Parts.Clones("dart"));
        Assert.True(gun.AudioGun.Playing());
        Assert.False(gun.GetComponent<SpriteRenderer>().enabled || gun.GetComponent<BoxCollider2D>().enabled);
        Host.Seconds(0.9f);
        Assert.Equal(1, Parts.Clones("dart"));
        Host.Seconds(0.15f);
        Assert.Equal(2, Parts.Clones("dart"));
    }

    [Fact]
    public void ATaleGunAlsoFiresOnExitAndABedonLaserGunFiresOnce()
    {
        Scene.Fresh();
        Gun(0, tale: true);
        Gun(20);
        guns once = Gun(40, once: true);
        GameObject box = Parts.Mover("Box", 100, 0, "box");
        // The box starts at x 100 so that each MoveTo makes a fresh entry into one gun.
        Host.Frames(1);
        box.MoveTo(0);
        Assert.Equal(1, Parts.Clones("dart"));
        // One frame after the box enters, the tale gun at 0 has made two darts in all.
        Host.Frames(1);
        Assert.Equal(2, Parts.Clones("dart"));
        // The plain gun at 20 adds one dart per entry, and the move away from x 0 adds none.
        box.MoveTo(20);
        Host.Frames(1);
        Assert.Equal(3, Parts.Clones("dart"));
        box.MoveTo(40);
        // The once gun fires on its first entry and, unlike the plain gun, keeps its sprite on;
        // leaving for two seconds and coming back spawns no more darts.
        Assert.Equal(4, Parts.Clones("dart"));
        Assert.True(once.GetComponent<SpriteRenderer>().enabled);
        box.MoveTo(100);
        Host.Seconds(2);
        box.MoveTo(40);
        Assert.Equal(4, Parts.Clones("dart"));
    }

    /// <summary>
    /// Targets are children of the group, so destroying the group removes every target; Khata marks
    /// a wrong target.
    /// </summary>
    static NeyzeOoShlik Target(GameObject group, float x, bool wrong, Animator anim)
    {
        NeyzeOoShlik n = Go("target", x, 0, parent: group).Trigger().Add<NeyzeOoShlik>();
        n.Khata = wrong;
        n.NeyzeAnim = anim;
        n.cheraq = Go("lamp").Off();
        n.ParticelDestroy = Host.MakePrefab(Go("burst"));
        n.NeshoneGerdi = Go("marker");
        return n;
    }

    [Fact]
    public void FourRightHitsBreakTheTargetsAndAWrongOneResetsOnlyBeforeARightOne()
    {
        Scene.Fresh();
        GameObject group = Go("targets");
        Animator anim = Go("anim").Add<Animator>();
        NeyzeOoShlik right = Target(group, 0, false, anim), wrong = Target(group, 10, true, anim);
        Host.Frames(1);
        Parts.Mover("LazerTir", 10);
        Host.Frames(1);
        // A hit on the wrong target sets AllUp; the test clears it again so a later reset can be
        // seen.
        Assert.True(anim.GetBool("AllUp"));
        anim.SetBool("AllUp", false);
        for (int i = 1; i <= 3; i++)
        {
            Parts.Mover("LazerTir", 0);
            Host.Frames(1);
            // Right hits one to three each set the animator bool of that number and light the
            // lamp.
            Assert.True(anim.GetBool(i.ToString()) && right.cheraq.activeSelf);
        }
        // A wrong hit after right ones clears AllUp and turns the lamp off within 1.1 s.
        right.Khata = true;
        Parts.Mover("LazerTir", 0);
        Host.Seconds(1.1f);
        Assert.False(anim.GetBool("AllUp") || right.cheraq.activeSelf);
        right.Khata = false;
        // The next right hit, the fourth right one in all, destroys the group and the marker and
        // spawns one burst.
        Parts.Mover("LazerTir", 0);
        Host.Frames(1);
        Assert.True(group == null && right.NeshoneGerdi == null);
        Assert.Equal(1, Parts.Clones("burst"));
    }

    [Fact]
    public void LightsFollowTheirConditions()
    {
        Scene.Fresh();
        ifLED both = Go("both").Add<ifLED>();
        // With dotai set, the last light and the trigger turn on only once both led1 and led2 are
        // active.
        both.dotai = true;
        both.led1 = Go("led1");
        both.led2 = Go("led2").Off();
        both.ledLast = Go("last");
        both.trigger = Go("trig");
        barqLole lamp = Go("lamp").Add<barqLole>();
        lamp.gameObject.Add<SpriteRenderer>();
        lamp.sbz = new Color(0, 1, 0);
        lamp.def = Color.black;
        lamp.qabli = Go("prev").Add<SpriteRenderer>();
        // The lamp starts at a z rotation of 90, equal to rot1; it stays black while qabli is
        // black and takes sbz once qabli turns sbz.
        lamp.rot1 = 90;
        lamp.rot2 = 45;
        lamp.transform.eulerAngles = new Vector3(0, 0, 90);
        TrueAfterKill after = Go("after").Add<TrueAfterKill>();
        after.bosses = new[] { Go("b0"), Go("b1"), Go("b2"), Go("b3") };
        after.Triger1 = Go("t1").Off();
        after.Trigger2 = Go("t2").Off();
        ifNull sword = Go("ifNull").Add<ifNull>();
        sword.Boss = after.bosses[3];
        sword.shmshir = Go("sword").Off();
        Host.Frames(1);
        Assert.False(both.ledLast.activeSelf || both.trigger.activeSelf);
        Assert.Equal(Color.black, lamp.GetComponent<SpriteRenderer>().color);
        both.led2.SetActive(true);
        lamp.qabli.color = lamp.sbz;
        // Destroying only boss 3 shows the sword from ifNull, but TrueAfterKill waits until all
        // four bosses are gone.
        Object.Destroy(after.bosses[3]);
        Host.Frames(2);
        Assert.True(both.ledLast.activeSelf && both.trigger.activeSelf);
        Assert.Equal(lamp.sbz, lamp.GetComponent<SpriteRenderer>().color);
        Assert.True(sword.shmshir.activeSelf && !after.Triger1.activeSelf);
        foreach (GameObject b in after.bosses) Object.Destroy(b);
        Host.Frames(2);
        Assert.True(after.Triger1.activeSelf && after.Trigger2.activeSelf);
        deadShamshir dead = Go("dead", 30, 0).Trigger().Add<deadShamshir>();
        dead.shamshir = Host.MakePrefab(Go("blade"));
        dead.shamshrPOS = Go("bladePos");
        // A LazerTir reaching the deadShamshir trigger spawns one blade.
        Parts.Mover("LazerTir", 30);
        Host.Frames(1);
        Assert.Equal(1, Parts.Clones("blade"));
    }

    [Fact]
    public void TimedTrapsPulseStrikeAndStop()
    {
        Scene.Fresh();
        radoBarq storm = Go("storm").Add<radoBarq>();
        storm.rads = new[] { Go("r0").Off(), Go("r1").Off(), Go("r2").Off() };
        OnAndOff pulse = Go("pulse").Add<OnAndOff>();
        pulse.gameObject.Add<PointEffector2D>();
        DirAnimSettings dir = Go("dir").Add<DirAnimSettings>();
        dir.gameObject.Add<PointEffector2D>();
        dir.sar = Go("head");
        dir.sar.Add<RotMOve>().speed = 90;
        // After 0.1 s the pulse effector is off, and the head, turning at 90 degrees per second,
        // has moved about 9 degrees.
        Host.Seconds(0.1f);
        Assert.False(pulse.GetComponent<PointEffector2D>().enabled);
        Assert.InRange(dir.sar.transform.eulerAngles.z, 8, 10);
        // The pulse effector is on again by 0.3 s; the dir effector is off by 0.7 s.
        Host.Seconds(0.2f);
        Assert.True(pulse.GetComponent<PointEffector2D>().enabled);
        Host.Seconds(0.4f);
        Assert.False(dir.GetComponent<PointEffector2D>().enabled);
        Host.Seconds(0.4f);
        // By 1.1 s RotMOve is disabled and the head stops near 90 degrees, where it stays for the
        // next 24 seconds.
        Assert.False(dir.sar.GetComponent<RotMOve>().enabled);
        float z = dir.sar.transform.eulerAngles.z;
        Assert.InRange(z, 89, 92);
        Host.Seconds(24);
        Assert.Equal(z, dir.sar.transform.eulerAngles.z);
        // At about 25.1 s exactly one of the three storm objects is active, none are by 25.6 s,
        // and one is again at 81.1 s.
        Assert.Equal(1, storm.rads.Count(r => r.activeSelf));
        Host.Seconds(0.5f);
        Assert.Equal(0, storm.rads.Count(r => r.activeSelf));
        Host.Seconds(55.5f);
        Assert.Equal(1, storm.rads.Count(r => r.activeSelf));
    }
}
