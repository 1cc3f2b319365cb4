/*
 * Checks checkpoint saving and respawn by driving scenes frame by frame through the Host, Scene,
 * Parts and Level helpers. The first test plays the registered level and holds rastDown until no
 * Checkpoint is left. It then reads the saved PlayerPrefs keys, waits for sc2, and checks that a
 * new Player appears at the saved x while audio is briefly paused. The second class builds
 * checkpoints by hand to check which keys each one writes. It also checks that a trap starts only
 * one reload and that key P clears the save.
 */
using UnityEngine;
using Xunit;
using static Level;


public class CheckpointTests
{
    [Fact]
    public void DeathAfterACheckpointRespawnsThePlayerThere()
    {
        Scene.Fresh();
        Register();
        Host.LoadScene(Name);
        Player p = Object.FindObjectOfType<Player>();
        Host.Frames(2);
        p.rastDown();
        while (Object.FindObjectOfType<Checkpoint>() != null && Host.frameCount < 500) Host.Frames(1);
        // The loop above stops at frame 500, so a checkpoint that never fires fails these asserts
        // instead of hanging the test.
        float savedX = PlayerPrefs.GetFloat("PlyerPosX");
        Assert.InRange(savedX, 3.5f, 5);
        Assert.Equal(1, PlayerPrefs.GetInt("lvl"));
        Assert.Equal(-4, PlayerPrefs.GetFloat("GirlPosX"));

        while (!Object.FindObjectOfType<LevelManeger>().sc2.activeSelf && Host.frameCount < 500) Host.Frames(1);
        Assert.False(p.enabled);
        // The old Player must still exist at 2.28 s and be gone by 2.32 s. The == comparisons use
        // Unity's overloaded equality, which treats a destroyed object as null; Assert.Null would
        // not.
        Host.Seconds(2.28f);
        Assert.True(p != null);
        Host.Seconds(0.04f);
        Assert.True(p == null);

        // A fresh lookup is needed because p now refers to a destroyed object. The new Player's x
        // must match the saved value to three decimals.
        Player again = Object.FindObjectOfType<Player>();
        Host.Frames(2);
        Assert.Equal(savedX, again.transform.position.x, 3);
        // Audio is paused right after the respawn and resumed within 1.3 s.
        Assert.True(AudioListener.pause);
        Host.Seconds(1.3f);
        Assert.False(AudioListener.pause);
    }
}

public class CheckpointRuleTests
{
    /// <summary>
    /// Builds a trigger checkpoint at x with lvlS 3, the value later expected under "lvl" when
    /// plain fires.
    /// </summary>
    static Checkpoint Point(float x, GameObject player, GameObject girl)
    {
        Checkpoint cp = Go("checkpoint", x, 0).Trigger().Add<Checkpoint>();
        cp.plyer = player.transform;
        cp.girl = girl.transform;
        cp.lvlS = 3;
        return cp;
    }

    [Fact]
    public void FlagsAreWrittenOnlyWhenSetAndTheGirlNeedsGirlCheck()
    {
        Scene.Fresh();
        Go("LevelManeger").Add<LevelManeger>();
        // player sits at x 50, away from both checkpoints, so only the movers touch them. Its x is
        // what plain later saves as PlyerPosX.
        GameObject player = Go("far", 50, 0), girl = Parts.Mover("Girl", 20, 0);
        Checkpoint plain = Point(20, player, girl);
        Checkpoint flagged = Point(40, player, girl);
        flagged.yakh = flagged.Gunfuck = flagged.zombies = true;
        flagged.GirlCheck = true;
        Host.Frames(2);
        // The girl starts on plain at x 20, but plain survives and GirlPosX stays 0 because plain
        // has GirlCheck false.
        Assert.True(plain != null);
        Assert.Equal(0, PlayerPrefs.GetFloat("GirlPosX"));

        // Moving the girl onto flagged, which has GirlCheck set, consumes it. It writes lvl 1 and
        // sets all three flags to 1, while lolo stays 0.
        girl.MoveTo(40);
        Host.Frames(1);
        Assert.True(flagged == null);
        Assert.Equal(1, PlayerPrefs.GetInt("lvl"));
        Assert.Equal((1, 1, 1), (PlayerPrefs.GetInt("YakhOff"), PlayerPrefs.GetInt("gunF"), PlayerPrefs.GetInt("zombies")));
        Assert.Equal(0, PlayerPrefs.GetInt("lolo"));

        // A player mover on plain consumes it. It writes lvl as lvlS 3 and PlyerPosX as the parked
        // object's 50, not the mover's 20.
        GameObject walker = Parts.Mover("Player", 20, 0, "player");
        Host.Frames(2);
        Assert.True(plain == null);
        Assert.Equal(3, PlayerPrefs.GetInt("lvl"));
        Assert.Equal(50, PlayerPrefs.GetFloat("PlyerPosX"));
        Assert.Equal(0, PlayerPrefs.GetInt("lolo"));
    }

    [Fact]
    public void ATrapStartsOneRespawnAndKeyPWipesTheSave()
    {
        Scene.Fresh();
        int loads = 0;
        // The builder runs on every load of index 1, so loads counts the first load as well as the
        // reloads.
        Host.AddScene(1, "trap", () =>
        {
            loads++;
            Go("trap", 0, 0).Trigger().Add<killPlayer>();
            LevelManeger lm = Go("LevelManeger").Add<LevelManeger>();
            lm.lvl = "trap";
            lm.sc2 = Go("sc2").Off();
            Go("player", 0, 0, "Player").Add<Player>().enabled = false;
            Go("core").Add<Core>().Playerr = Go("plyr").transform;
        });
        // PlyerPosY is seeded before loading so the reloaded Core can be checked to place Playerr
        // at y 4.
        PlayerPrefs.SetFloat("PlyerPosY", 4);
        Host.LoadScene("trap");
        GameObject walker = Parts.Mover("Player", 0, 0, "walker");
        Host.Frames(2);
        // Leaving and re-entering the trap in one frame must start only one reload. loads is 2
        // after 1.4 s and still 2 after another 1.4 s.
        walker.MoveTo(10);
        walker.MoveTo(0);
        Host.Seconds(1.4f);
        Assert.Equal(2, loads);
        Host.Seconds(1.4f);
        Assert.Equal(2, loads);
        Assert.Equal(new Vector3(0, 4, 0), Object.FindObjectOfType<Core>().Playerr.position);

        // P clears the save, so PlyerPosY reads back as 0, the default for a missing key.
        Host.Press(KeyCode.P);
        Host.Frames(1);
        Assert.Equal(0, PlayerPrefs.GetFloat("PlyerPosY"));
    }
}
