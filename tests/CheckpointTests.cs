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
        while (Object.FindObjectOfType<Checkpoint>() != null) Host.Frames(1);
        float savedX = PlayerPrefs.GetFloat("PlyerPosX");
        Assert.InRange(savedX, 3.5f, 5);
        Assert.Equal(1, PlayerPrefs.GetInt("lvl"));
        Assert.Equal(-4, PlayerPrefs.GetFloat("GirlPosX"));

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
