/*
 * Checks that saved flags change what a scene builds when it loads again. The first load shows the
 * unsaved behaviour of the ice, zombie, gun, tale and demo pieces. The test then writes the flags
 * and reloads the same build index through Unity's SceneManager. The builder reassigns the fields
 * on each load, so later asserts read the new scene's objects, except for the skin carrier kept
 * across loads.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Level;

public class SavedProgressTests
{
    YakhControl yakh;
    MonSaveAndTrigger zombies;
    ToFuckGun gun;
    TaleSave tale;
    afteDemo demo;

    void Build()
    {
        yakh = Go("yakhTrigger", 10, 0).Trigger().Add<YakhControl>();
        yakh.Yakhs = Go("ice", 10, 5);
        yakh.Yakhs.Add<Rigidbody2D>();
        yakh.trak = Sound("crack");
        zombies = Go("zombieTrigger", 20, 0).Trigger().Add<MonSaveAndTrigger>();
        zombies.Monsters = Go("zombies").Off();
        gun = Go("gun", 30, 0).Trigger().Add<ToFuckGun>();
        tale = Go("taleTrigger", 40, 0).Trigger().Add<TaleSave>();
        tale.TaleFlw = Go("tale").Off();
        demo = Go("demo").Add<afteDemo>();
        demo.end = true;
        foreach (var f in typeof(afteDemo).GetFields().Where(f => f.FieldType == typeof(GameObject)))
            f.SetValue(demo, Go(f.Name));
        demo.cam.SetActive(false);
        // Each load adds a carrier with SNumber frameCount + 1. After the reload only the first
        // carrier, holding 1, may remain.
        Go("skinCarrier").Add<transferSkinNum>().SNumber = Host.frameCount + 1;
    }

    [Fact]
    public void WhatWasSavedIsRestoredWhenTheSceneLoadsAgain()
    {
        Scene.Fresh();
        Host.AddScene(2, "saved", Build);
        Host.LoadScene("saved");
        GameObject walker = Parts.Mover("Player", 0, 0, "walker");
        Host.Frames(2);
        // The ice holds gravity 0 until the trigger. Then the crack plays at once, the ice stays
        // at y 5 for 0.45 s, and by 0.55 s it has gravity 9 and has begun to fall.
        Assert.Equal(0, yakh.Yakhs.GetComponent<Rigidbody2D>().gravityScale);
        walker.MoveTo(10);
        Assert.True(yakh.trak.Playing());
        Host.Seconds(0.45f);
        Assert.Equal(5, yakh.Yakhs.transform.position.y);
        Host.Seconds(0.1f);
        Assert.Equal(9, yakh.Yakhs.GetComponent<Rigidbody2D>().gravityScale);
        Assert.InRange(yakh.Yakhs.transform.position.y, 4, 4.99f);
        walker.MoveTo(20);
        Assert.True(zombies.Monsters.activeSelf);
        walker.MoveTo(40);
        Assert.False(tale.TaleFlw.activeSelf);
        // demo.plyr is active at first and goes off within 1 s. afterCut shows the camera and
        // player again and hides cut.
        Assert.True(demo.plyr.activeSelf);
        Host.Seconds(1);
        Assert.False(demo.plyr.activeSelf);
        demo.afterCut();
        Assert.True(demo.cam.activeSelf && demo.plyr.activeSelf && !demo.cut.activeSelf);
        // These flags are written before the reload, as a checkpoint would.
        PlayerPrefs.SetInt("YakhOff", 1);
        PlayerPrefs.SetInt("zombies", 1);
        PlayerPrefs.SetInt("gunF", 1);
        transferSkinNum kept = Object.FindObjectOfType<transferSkinNum>();

        SceneManagement();
        Host.Frames(2);
        // After the reload the ice falls at once with its trigger collider off. The zombie and gun
        // triggers and the monsters are destroyed, the tale is shown, and the demo stays in its
        // after-cut state.
        Assert.True(yakh.trak.Playing());
        Assert.False(yakh.GetComponent<BoxCollider2D>().enabled);
        Host.Seconds(0.5f);
        Assert.Equal(9, yakh.Yakhs.GetComponent<Rigidbody2D>().gravityScale);
        Assert.True(zombies == null && zombies.Monsters == null && gun == null);
        Assert.True(tale.TaleFlw.activeSelf);
        Assert.True(demo.cam.activeSelf && !demo.cut.activeSelf && demo.plyr.activeSelf);
        Host.Seconds(1);
        Assert.True(demo.plyr.activeSelf);
        Assert.Same(kept, Host.FindAll<transferSkinNum>().Single());
        Assert.Equal(1, kept.SNumber);
    }

    /// <summary>
    /// Reloads build index 2 through Unity's SceneManager, then advances one frame.
    /// </summary>
    static void SceneManagement()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(2);
        Host.Frames(1);
    }
}
