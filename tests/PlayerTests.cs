/*
 * Checks player controls through the button methods, Space and touches, and checks footstep
 * surface flags and sounds. Each test builds a fresh scene with the Player helper and asserts
 * velocity, rotation, position and animator values after a few frames. The tests cover walking,
 * turning and jumping, the ground, wall and carrying limits on jumping, both buttons at once,
 * surface tags and touch dragging.
 */
using UnityEngine;
using Xunit;
using static Level;

public class PlayerTests
{
    static Animator Anim(Player p) => p.GetComponent<Animator>();
    static Vector2 V(Player p) => p.GetComponent<Rigidbody2D>().velocity;

    [Fact]
    public void WalksTurnsJumpsAndStepsOnTheFloorsSound()
    {
        Scene.Fresh();
        Player p = Player();
        // The feet trigger sits 1 below the player as a child, so it moves with the body and
        // touches the floor.
        footStep feet = Go("feet", 0, -1, parent: p.gameObject).Trigger(0.5f, 0.3f).Add<footStep>();
        sounds_P steps = p.gameObject.Add<sounds_P>();
        steps.onefoot = Sound("grass1"); steps.twofoot = Sound("grass2");
        steps.onefootH = Sound("tile1"); steps.twofootH = Sound("tile2");
        steps.onefootW = Sound("wood1"); steps.twofootW = Sound("wood2");
        steps.onefootBarf = Sound("snow1"); steps.twofootBarf = Sound("snow2");
        steps.onefootBoton = Sound("stone1"); steps.twofootBoton = Sound("stone2");
        JumpOff zone = Go("jumpZone", 4, 0).Trigger(2, 2).Add<JumpOff>();
        zone.JumpBtn = Go("JumpBtn").Off();
        Host.Frames(2);

        p.rastDown();
        Host.Frames(10);
        Assert.True(p.transform.position.x > 2.5f);
        // Walking right reports 19 on Speed, the same 19 later seen as x velocity.
        Assert.Equal(19, Anim(p).GetFloat("Speed"));
        Assert.True(Anim(p).GetBool("beRast") && p.robeRast);
        Assert.True(zone.JumpBtn.activeSelf);

        // chapDown turns the player to 180 on y and clears robeRast. chapUp then leaves x velocity
        // at 0.
        p.rastUp();
        p.chapDown();
        Host.Frames(2);
        Assert.Equal(180, p.transform.localEulerAngles.y, 3);
        Assert.False(p.robeRast || Anim(p).GetBool("beRast"));
        p.chapUp();
        Host.Frames(1);
        Assert.Equal(0, V(p).x);

        // 10 frames after jumpBtn the player is still rising, with y velocity between 1 and 19,
        // and JumpBtn is hidden. After 1 s it has landed at y 0 and Jump is cleared.
        p.jumpBtn();
        Host.Frames(10);
        Assert.InRange(V(p).y, 1, 19);
        Assert.True(Anim(p).GetBool("Jump"));
        Assert.False(zone.JumpBtn.activeSelf);
        Host.Seconds(1);
        Assert.Equal((0f, 0f), (p.transform.position.y, V(p).y));
        Assert.False(Anim(p).GetBool("Jump"));
        p.rastDown();
        Host.Frames(2);
        Assert.Equal(19, V(p).x);

        // This floor sets Alf, so ST1 and ST2 play only the plain onefoot and twofoot clips, and
        // SF stops them.
        Assert.True(feet.Alf && !feet.wood);
        steps.ST1();
        steps.ST2();
        Assert.True(steps.onefoot.Playing() && steps.twofoot.Playing());
        Assert.False(steps.onefootW.Playing() || steps.twofootH.Playing());
        steps.SF();
        Assert.False(steps.onefoot.Playing() || steps.twofoot.Playing());
        steps.freez();
        // freez leaves only Y position and rotation frozen.
        Assert.Equal(RigidbodyConstraints2D.FreezePositionY | RigidbodyConstraints2D.FreezeRotation, p.GetComponent<Rigidbody2D>().constraints);
    }

    [Fact]
    public void SpaceJumpsOnlyFromTheGroundAndNotAtAWallOrWhileCarrying()
    {
        Scene.Fresh();
        // wallX 1 puts a wall beside the player. Space there gives no lift, only the Wall bool.
        Player p = Player(0, wallX: 1);
        Host.Frames(2);
        Host.Press(KeyCode.Space);
        Host.Frames(1);
        Assert.Equal(0, V(p).y);
        Assert.True(Anim(p).GetBool("Wall"));
        Host.Release(KeyCode.Space);

        p.transform.position = new Vector3(-5, 0, 0);
        Host.Frames(2);
        // While BoxDown is held, jumpBtn gives no lift. After BoxUp, Space gives y velocity 20.
        p.BoxDown();
        p.jumpBtn();
        Host.Frames(1);
        Assert.Equal(0, V(p).y);
        p.BoxUp();
        Host.Press(KeyCode.Space);
        Host.Frames(1);
        Assert.Equal(20, V(p).y);
    }

    [Fact]
    public void ButtonsMoveOnlyOnTheGroundAndLeftWins()
    {
        Scene.Fresh();
        Player p = Player();
        Host.Frames(2);
        // Holding both buttons gives -19, so left wins.
        p.rastDown();
        p.chapDown();
        Host.Frames(1);
        Assert.Equal(-19, V(p).x);
        p.chapUp();
        p.rastUp();
        // In the air at y 5, rastDown gives no x velocity, and two frames later the player is
        // still above y 4.
        p.transform.position = new Vector3(0, 5, 0);
        Host.Frames(2);
        p.rastDown();
        Host.Frames(2);
        Assert.Equal(0, V(p).x);
        Assert.True(p.transform.position.y > 4);
    }

    [Fact]
    public void AFloorsTagSetsOneSurfaceFlagAndLeavingKeepsIt()
    {
        Scene.Fresh();
        footStep feet = Parts.Mover("Player", 0).Add<footStep>();
        Go("planks", 0, 0, "wooden").Trigger();
        Go("snow", 10, 0, "Barf").Trigger();
        Host.Frames(2);
        // A tagged floor sets only its own flag. Moving from wooden to Barf swaps them, and
        // leaving all floors keeps Barf.
        Assert.True(feet.wood && !feet.Alf && !feet.Barf);
        feet.gameObject.MoveTo(10);
        Host.Frames(1);
        Assert.True(feet.Barf && !feet.wood);
        feet.gameObject.MoveTo(30);
        Assert.True(feet.Barf);
    }

    [Fact]
    public void TheFirstTouchDragsTheBodyOnYAndTiltsSar()
    {
        Scene.Fresh();
        Go("cam", 0, 0, "MainCamera").Add<Camera>();
        GameObject body = Parts.Mover("Untagged", 3, 1, "kir");
        KirMoveTouch kir = body.Add<KirMoveTouch>();
        kir.sar = Go("sar", parent: body);
        Host.Frames(1);
        // Beginning a touch at (960, 540) and then moving it 108 pixels up drags the body from y 1
        // to y 2. x stays 3 and sar tilts by 1 degree.
        Host.touches.Add(new Touch { position = new Vector2(960, 540), phase = TouchPhase.Began });
        Host.Frames(1);
        Host.touches[0] = new Touch { position = new Vector2(960, 648), phase = TouchPhase.Moved };
        Host.Frames(2);
        Assert.Equal(3, body.transform.position.x);
        Assert.Equal(2, body.transform.position.y, 3);
        Assert.Equal(1, kir.sar.transform.eulerAngles.z, 3);
        body.GetComponent<Rigidbody2D>().velocity = new Vector2(1, 1);
        // Ending the touch resets sar's tilt and zeroes the body's velocity.
        Host.touches[0] = new Touch { phase = TouchPhase.Ended };
        Host.Frames(1);
        Assert.Equal((0f, Vector2.zero), (kir.sar.transform.eulerAngles.z, body.GetComponent<Rigidbody2D>().velocity));
    }
}
