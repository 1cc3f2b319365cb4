using UnityEngine;

/// <summary>Builds the scenes from the real scripts, with their fields wired as the scene would wire them.</summary>
public static class Level
{
    public const int Ground = 10, Wall = 11;
    public const string Name = "level1";

    public static GameObject Go(string name, float x = 0, float y = 0, string tag = "Untagged", GameObject parent = null)
    {
        var g = new GameObject(name) { tag = tag };
        if (parent != null) g.transform.parent = parent.transform;
        g.transform.position = new Vector3(x, y, 0);
        return g;
    }

    public static T Add<T>(this GameObject g) where T : Component, new() => g.AddComponent<T>();

    /// <summary>Gives the object a box collider that is a trigger unless solid.</summary>
    public static GameObject Trigger(this GameObject g, float w = 1, float h = 1, bool solid = false)
    {
        var c = g.AddComponent<BoxCollider2D>();
        c.isTrigger = !solid;
        c.size = new Vector2(w, h);
        return g;
    }

    public static GameObject Body(this GameObject g, float w = 1, float h = 1, bool trigger = false, float gravity = 1)
    {
        g.AddComponent<Rigidbody2D>().gravityScale = gravity;
        return g.Trigger(w, h, !trigger);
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
        g.Body(0.2f, 0.2f, true, gravity: 0).AddComponent<T>();
        return Host.MakePrefab(g);
    }

    /// <summary>The player on a floor whose top is y = -1, with his gun parts, and a wall at wallX.</summary>
    public static Player Player(float x = 0, float wallX = -8)
    {
        GameObject ground = Go("ground", 0, -1.5f, "Alaf").Trigger(1000, 1, true);
        ground.layer = Ground;
        Go("wall", wallX, 0).Trigger(1, 10, true).layer = Wall;

        GameObject g = Go("player", x, 0, "Player").Body(0.8f, 2, gravity: 5);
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
        p.LaserTir.GetComponent<laserTir>().moveSpeed = 10;
        p.LaserTir.GetComponent<laserTir>().prticle = Host.MakePrefab(Go("hit"));
        return p;
    }

    /// <summary>Scene 0: the logo, which loads scene 1 after 2 s.</summary>
    public static void Logo() => Go("logo").Add<LOGOfirst>();

    /// <summary>Scene 1: the player walks right through a checkpoint onto a trap.</summary>
    public static void Level1()
    {
        Player p = Player();
        GameObject girl = Go("Girl", -4, 0, "Girl");
        Checkpoint cp = Go("checkpoint", 5, 0).Trigger().Add<Checkpoint>();
        cp.plyer = p.transform;
        cp.girl = girl.transform;
        cp.lvlS = 1;
        Go("trap", 12, 0).Trigger().Add<killPlayer>();
        LevelManeger lm = Go("LevelManeger").Add<LevelManeger>();
        lm.respawnDelay = 1;
        lm.lvl = Name;
        lm.sc2 = Go("sc2");
        lm.sc2.SetActive(false);
        lm.plyranim = p.GetComponent<Animator>();
        Go("core").Add<Core>().Playerr = p.transform;
        GameObject cam = Go("Main Camera", 0, 0, "MainCamera");
        cam.transform.position = new Vector3(0, 0, -10);
        cam.Add<Camera>();
        NewCamFollow follow = cam.Add<NewCamFollow>();
        follow.pleyr = p.gameObject;
        follow.girl = girl;
        follow.plyrCAM = Go("plyrCAM");
        follow.girlCAM = Go("girlCAM");
        follow.girlCAM.SetActive(false);
        follow.smoothTimeX = follow.smoothTimeY = 0.2f;
    }

    /// <summary>Registers the scenes under their build index and name.</summary>
    public static void Register()
    {
        Host.AddScene(0, "logo", Logo);
        Host.AddScene(1, Name, Level1);
    }
}
