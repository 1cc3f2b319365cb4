using UnityEngine;
using Xunit;
using static Scene;

public class CheckpointTests
{
    static void Level()
    {
        Player p = Player();
        GameObject girl = Go("Girl", -5, 0, "Girl");
        Checkpoint cp = Go("checkpoint", 3, 0).Trigger().Add<Checkpoint>();
        cp.plyer = p.transform;
        cp.girl = girl.transform;
        cp.lvlS = 2;
        Go("trap", 7, 0).Trigger().Add<killPlayer>();
        LevelManeger lm = Go("LevelManeger").Add<LevelManeger>();
        lm.respawnDelay = 1;
        lm.lvl = "lvl1";
        lm.sc2 = Go("sc2");
        lm.sc2.SetActive(false);
        Core core = Go("core").Add<Core>();
        core.Playerr = p.transform;
    }

    [Fact]
    public void DeathAfterACheckpointRespawnsThePlayerThere()
    {
        Fresh();
        Host.AddScene(1, "lvl1", Level);
        Host.LoadScene("lvl1");
        Player p = Object.FindObjectOfType<Player>();
        Host.Frames(2);
        p.rastDown();
        while (GameObject.FindObjectOfType<Checkpoint>() != null) Host.Frames(1);
        float savedX = PlayerPrefs.GetFloat("PlyerPosX");
        Assert.InRange(savedX, 2, 3);
        Assert.Equal(2, PlayerPrefs.GetInt("lvl"));
        Assert.Equal(-5, PlayerPrefs.GetFloat("GirlPosX"));

        while (!Object.FindObjectOfType<LevelManeger>().sc2.activeSelf) Host.Frames(1);
        Assert.False(p.enabled);
        Host.Seconds(2.28f);
        Assert.True(p != null);
        Host.Seconds(0.04f);
        Assert.True(p == null);

        Player again = Object.FindObjectOfType<Player>();
        Host.Frames(2);
        Assert.Equal(savedX, again.transform.position.x, 3);
        Assert.True(AudioListener.pause);
        Host.Seconds(1.3f);
        Assert.False(AudioListener.pause);
    }
}
