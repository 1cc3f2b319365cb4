using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds objects as a scene would wire them; every test starts from an empty engine and save.</summary>
static class Scene
{
    public const int Ground = 10, Wall = 11;

    public static void Fresh()
    {
        Host.Reset();
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
    }

    public static GameObject Go(string name, float x = 0, float y = 0, string tag = "Untagged", GameObject parent = null)
    {
        var g = new GameObject(name) { tag = tag };
        if (parent != null) g.transform.parent = parent.transform;
        g.transform.position = new Vector3(x, y, 0);
        return g;
    }

    public static T Add<T>(this GameObject g) where T : Component, new() => g.AddComponent<T>();

    public static GameObject Trigger(this GameObject g, float w = 1, float h = 1)
    {
        var c = g.AddComponent<BoxCollider2D>();
        c.isTrigger = true;
        c.size = new Vector2(w, h);
        return g;
    }

    public static GameObject Body(this GameObject g, float w = 1, float h = 1, bool trigger = false)
    {
        g.AddComponent<Rigidbody2D>();
        g.Trigger(w, h).GetComponent<Collider2D>().isTrigger = trigger;
        return g;
    }

    public static GameObject Sound(string name, GameObject parent = null)
    {
        GameObject g = Go(name, parent: parent);
        g.AddComponent<AudioSource>();
        return g;
    }

    public static GameObject Prefab<T>(string name, string tag = "Untagged") where T : Component, new()
    {
        GameObject g = Go(name, tag: tag);
        g.Body(0.2f, 0.2f, true).AddComponent<T>();
        return Host.MakePrefab(g);
    }

    /// <summary>The player on a floor at y = -1, with his gun parts; a wall can be set at wallX.</summary>
    public static Player Player(float x = 0, float wallX = 1000)
    {
        GameObject ground = Go("ground", 0, -1.5f, "Alaf");
        ground.layer = Ground;
        ground.Trigger(1000, 1).GetComponent<Collider2D>().isTrigger = false;
        GameObject wall = Go("wall", wallX, 0);
        wall.layer = Wall;
        wall.Trigger(1, 10).GetComponent<Collider2D>().isTrigger = false;

        GameObject g = Go("player", x, 0, "Player").Body(0.8f, 2);
        g.Add<Animator>();
        Player p = g.Add<Player>();
        p.jumpSpeedP = 20;
        p.rotSpeed = 60;
        p.groundCheck = Go("groundCheck", x, -1, parent: g).transform;
        p.groundDistance = 0.2f;
        p.whatIsGround = 1 << Ground;
        p.WallCheck = Go("WallCheck", x + 0.5f, 0, parent: g).transform;
        p.WallDistance = 0.2f;
        p.whatIsWall = 1 << Wall;
        p.sar1 = Go("sar1", parent: g);
        p.sar2 = Go("sar2", parent: g);
        p.dastras = Go("dastras", parent: g);
        p.dastras2 = Go("dastras2", parent: g);
        p.posRot = Go("posRot", x, 0.5f, parent: g);
        p.PosTirR = Go("PosTirR", x + 1, 0.5f, parent: p.posRot);
        foreach (GameObject off in new[] { p.sar2, p.dastras2, p.FireBtn = Go("FireBtn"), p.bala = Go("bala"), p.paiin = Go("paiin"), p.FireShoot = Go("FireShoot", parent: g) })
            off.SetActive(false);
        p.fireSound = Sound("fireSound", g);
        p.reloadSound = Sound("reloadSound", g);
        p.LaserTir = Prefab<laserTir>("LaserTir", "LazerTir");
        p.LaserTir.GetComponent<laserTir>().moveSpeed = 20;
        p.LaserTir.GetComponent<laserTir>().prticle = Host.MakePrefab(Go("hit"));
        return p;
    }
}
