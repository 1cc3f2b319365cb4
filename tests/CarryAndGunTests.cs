/*
 * Three tests each start from Scene.Fresh and build their own player. The first has the player
 * carry a box and checks that it tracks the follow point on x, keeps its height and blocks
 * jumping, is dropped on release, and that the box button shows only near the zone. The second
 * takes the gun, then checks the shot's position and flight, the reload delay between shots, the
 * shot's lifetime, the aim angles, a hit and keyboard input. The third checks that the gun cannot
 * be taken next to a wall.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Level;

public class CarryAndGunTests
{
    /// <summary>
    /// Counts the laserTir components Host.FindAll finds, so the count drops as shots are
    /// destroyed.
    /// </summary>
    static int Shots => Host.FindAll<laserTir>().Count;

    [Fact]
    public void ThePlayerCarriesABoxThatFollowsHimOnX()
    {
        Scene.Fresh();
        Player p = Player();
        Box box = Go("boxZone", 6, 0).Trigger(10, 2).Add<Box>();
        box.boxx = Go("box", 3, 0.5f);
        box.Buttn = Go("BoxBtn");
        box.flwPoint = Go("flwPoint", 1.5f, 0, parent: p.gameObject);
        box.playerAnim = p.GetComponent<Animator>();
        Host.Frames(2);
        Assert.False(box.Buttn.activeSelf);
        p.rastDown();
        Host.Frames(5);
        Assert.True(box.Buttn.activeSelf);

        p.BoxDown();
        p.jumpBtn();
        Host.Frames(5);
        Assert.Equal(box.flwPoint.transform.position.x, box.boxx.transform.position.x);
        Assert.Equal(0.5f, box.boxx.transform.position.y);
        Assert.True(box.playerAnim.GetBool("ToBox"));
        // While carrying, the jump leaves vertical velocity at 0.
        Assert.Equal(0, p.GetComponent<Rigidbody2D>().velocity.y);

        p.rastUp();
        p.BoxUp();
        p.chapDown();
        Host.Frames(3);
        Assert.False(box.playerAnim.GetBool("ToBox"));
        // Once released, the box stays ahead of the follow point instead of tracking it.
        Assert.True(box.boxx.transform.position.x > box.flwPoint.transform.position.x);
        Assert.False(box.Buttn.activeSelf);
        p.chapUp();
        p.rastDown();
        Host.Frames(3);
        Assert.True(box.Buttn.activeSelf);
        p.gameObject.MoveTo(20);
        Host.Frames(1);
        Assert.False(box.Buttn.activeSelf);
    }

    [Fact]
    public void TheGunAimsFiresReloadsAndItsShotsFlyAndHit()
    {
        Scene.Fresh();
        Player p = Player();
        scaleChapGun arm = Go("armSprite").Add<scaleChapGun>();
        arm.transform.position = new Vector3(0, 0, 3);
        arm.flowTarget = p.posRot;
        Host.Frames(2);
        p.TakeGun();
        Assert.True(p.sar2.activeSelf && p.dastras2.activeSelf && p.FireBtn.activeSelf && p.bala.activeSelf && p.paiin.activeSelf);
        Assert.False(p.sar1.activeSelf || p.dastras.activeSelf);

        p.Fire();
        laserTir shot = Host.FindAll<laserTir>().Single();
        Assert.Equal(p.PosTirR.transform.position, shot.transform.position);
        Assert.True(p.FireShoot.activeSelf && p.fireSound.Playing());
        Host.Frames(5);
        Assert.False(p.FireShoot.activeSelf);
        Assert.True(shot.transform.position.x > 1.5f);
        Assert.Equal(0.5f, shot.transform.position.y, 4);
        p.Fire();
        // A second Fire straight after the first adds no shot.
        Assert.Equal(1, Shots);
        Host.Seconds(0.5f);
        Assert.True(p.reloadSound.Playing());
        p.Fire();
        // After 0.5 s the reload sound plays but firing is still blocked; 0.4 s more, 0.9 s in
        // all, lets the next shot out.
        Assert.Equal(1, Shots);
        Host.Seconds(0.4f);
        p.Fire();
        Assert.Equal(2, Shots);
        Host.Seconds(0.95f);
        Assert.True(shot != null);
        Host.Seconds(0.1f);
        // The first shot still exists after the extra 0.95 s and is gone 0.1 s later.
        Assert.True(shot == null);

        p.gunupD();
        Host.Seconds(1);
        p.gunupU();
        Assert.InRange(p.sar2.transform.localEulerAngles.z, 23, 25);
        // Holding up for one second tilts the gun by about 24 degrees, and posRot carries the same
        // angle.
        Assert.Equal(p.sar2.transform.localEulerAngles.z, p.posRot.transform.localEulerAngles.z, 3);
        Assert.Equal(p.posRot.transform.position.x, arm.transform.position.x);
        Assert.Equal(3, arm.transform.position.z);
        p.gunDownD();
        Host.Seconds(1.5f);
        p.gundownU();
        // localEulerAngles reports angles from 0 to 360, so a downward tilt of about 24 degrees
        // reads as about 336.
        Assert.InRange(p.dastras2.transform.localEulerAngles.z, 335, 337);
        Host.Seconds(1);
        p.Fire();
        Host.Seconds(0.5f);
        Assert.Equal(0, Shots);
        // The shot fired after aiming is gone within 0.5 s, and exactly one hit clone exists.
        Assert.Equal(1, Parts.Clones("hit"));

        Host.Press(KeyCode.Q);
        Host.Frames(1);
        // Q shows sar1 and the fire button, and E then fires exactly one shot.
        Assert.True(p.sar1.activeSelf && p.FireBtn.activeSelf);
        Host.Press(KeyCode.E);
        Host.Frames(1);
        Assert.Equal(1, Shots);
    }

    [Fact]
    public void TheGunCannotBeTakenAtAWall()
    {
        Scene.Fresh();
        // With wallX: 1, TakeGun shows neither sar2 nor the fire button.
        Player p = Player(0, wallX: 1);
        Host.Frames(2);
        p.TakeGun();
        Assert.False(p.sar2.activeSelf || p.FireBtn.activeSelf);
    }
}
