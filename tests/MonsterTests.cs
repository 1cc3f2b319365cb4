/*
 * Checks monster and boss behaviour by placing triggers and bodies along x and moving a hero mover
 * between them. Each step checks velocities, speeds, animator bools, collider states and spawned
 * clones. The first test covers walking, the boss attack zone, the zombie reversal, the crawler
 * bite and the ordered monsterCome sequence. Blade builds a kkillMonsterTir whose prefabs are
 * counted by clone name, and the second test uses it to check kills, slow motion and boss health.
 * The third test checks the boss gun's firing interval before and after LastCopy is destroyed.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Level;

public class MonsterTests
{
    static Vector2 V(Component c) => c.GetComponent<Rigidbody2D>().velocity;

    [Fact]
    public void MonstersWalkAttackComeOutOfTheDarkAndTheBossFights()
    {
        Scene.Fresh();
        Player p = Player(100);
        LevelManeger lm = Go("LevelManeger").Add<LevelManeger>();
        lm.sc2 = Go("sc2").Off();
        killPlayer trap = Go("trap", 500, 0).Trigger().Add<killPlayer>();
        BossMove boss = Go("boss", -20, 0, "Boss").Body().Add<BossMove>();
        boss.defspeed = -3;
        attack att = Go("attackZone", 0, 0).Trigger(4, 2).Add<attack>();
        att.boss = boss;
        att.anim = boss.gameObject.Add<Animator>();
        bossFightAtck fight = Go("fightZone", 0, 0).Trigger().Add<bossFightAtck>();
        fight.bossAnim = att.anim;
        MoveLeft walker = Go("zombie", 30, 0).Add<MoveLeft>();
        walker.gameObject.Add<Rigidbody2D>();
        walker.speed = 2;
        walker.coll = Go("zombieHit").Trigger();
        Go("lehZone", 50, 0).Trigger().Add<killWithLeh>();
        monsterMove2 crawler = Go("crawler", 60, 0).Add<monsterMove2>();
        crawler.gameObject.Add<Rigidbody2D>();
        crawler.speed = 3;
        crawler.chap = true;
        MonsterAttack bite = Go("bite", 70, 0).Trigger().Add<MonsterAttack>();
        bite.monsteranim = crawler.gameObject.Add<Animator>();
        bite.plyer = p.GetComponent<Animator>();
        bite.monster = crawler.gameObject;
        bite.particle = Go("gore").Off();
        PlayIntrigger knock = Go("knock", 80, 0).Trigger().Add<PlayIntrigger>();
        AudioSource knockSound = knock.gameObject.Add<AudioSource>();
        knockSound.playOnAwake = true;
        knockSound.enabled = false;
        monsterCome come = Go("come", 90, 0).Add<monsterCome>();
        come.gameObject.Add<EdgeCollider2D>().isTrigger = true;
        // Each GameObject field of monsterCome gets its own object. Names starting with "light"
        // start active and the rest inactive, so each later step shows up as a switch.
        foreach (var f in typeof(monsterCome).GetFields().Where(f => f.FieldType == typeof(GameObject)))
            f.SetValue(come, f.Name.StartsWith("light") ? Go(f.Name) : Go(f.Name).Off());
        // On start each mover walks left at its speed: boss -3, zombie -2, crawler -3.
        Host.Frames(2);
        Assert.Equal(-3, V(boss).x);
        Assert.Equal(-2, V(walker).x);
        Assert.Equal(-3, V(crawler).x);

        // The hero in the attack zone at x 0 sets boss speed to 0 and sets attack and att. It also
        // disables both zone colliders.
        GameObject hero = Parts.Mover("Player", 0, 0, "hero");
        Host.Frames(1);
        Assert.Equal(0, boss.speed);
        Assert.True(att.anim.GetBool("attack") && att.anim.GetBool("att"));
        Assert.False(att.GetComponent<BoxCollider2D>().enabled || fight.GetComponent<BoxCollider2D>().enabled);
        // 1.4 s after the hero leaves, boss speed returns to -3 and the fight collider is back.
        hero.MoveTo(40);
        Host.Seconds(1.4f);
        Assert.Equal(-3, boss.speed);
        Assert.True(fight.GetComponent<BoxCollider2D>().enabled);
        // The boss at x 1 sets wait and stops. Moving it back to -20 restores -3 velocity.
        boss.gameObject.MoveTo(1);
        Host.Frames(1);
        Assert.True(att.anim.GetBool("wait"));
        Assert.Equal(0, V(boss).x);
        boss.gameObject.MoveTo(-20);
        Host.Frames(1);
        Assert.Equal(-3, V(boss).x);

        // Touching the killWithLeh zone at x 50 turns the zombie to +2 and disables its hit
        // collider.
        hero.MoveTo(50);
        Host.Frames(1);
        Assert.Equal(2, V(walker).x);
        Assert.False(walker.coll.GetComponent<BoxCollider2D>().enabled);

        // Reaching bite at x 70 kills the player through the trap path. It sets both animators,
        // shows gore, zeroes player speed and freezes the crawler's x. The zeroed crawler velocity
        // then stays 0.
        hero.MoveTo(70);
        Host.Frames(1);
        Assert.True(bite.zad && trap.isdeath && bite.particle.activeSelf && lm.sc2.activeSelf);
        Assert.True(bite.monsteranim.GetBool("Attack") && bite.plyer.GetBool("MonsterKill"));
        Assert.Equal((0f, RigidbodyConstraints2D.FreezePositionX), (p.moveSpeed, crawler.GetComponent<Rigidbody2D>().constraints));
        crawler.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
        Host.Frames(1);
        Assert.Equal(0, V(crawler).x);

        // At x 90 before the knock at x 80 nothing happens and light1 survives. After the knock
        // plays, x 90 destroys light1 and starts sou1. The monster shows at 0.5 s and sou3 at 1 s.
        hero.MoveTo(90);
        Assert.True(come.light1 != null);
        hero.MoveTo(80);
        Assert.True(knock.NockPlayed && knockSound.isPlaying);
        hero.MoveTo(90);
        Assert.True(come.light1 == null && come.sou1.activeSelf && !come.monster.activeSelf);
        Host.Seconds(0.5f);
        Assert.True(come.monster.activeSelf && !come.light2.activeSelf && come.light3.activeSelf);
        Host.Seconds(0.5f);
        Assert.True(come.sou3.activeSelf && !come.light3.activeSelf);
    }

    static kkillMonsterTir Blade(float x)
    {
        kkillMonsterTir k = Go("blade", x, 0).Trigger().Add<kkillMonsterTir>();
        k.particl = Host.MakePrefab(Go("spark"));
        k.bossParticle = Host.MakePrefab(Go("bigSpark"));
        k.MonsterParts = Host.MakePrefab(Go("monsterParts"));
        k.MonsterParts.Add<AudioSource>();
        k.bossPart = Host.MakePrefab(Go("bossParts"));
        k.bossPart.Add<AudioSource>();
        k.shmshir = Host.MakePrefab(Go("sword"));
        // slow is set so a kill also starts slowMotion, checked through Time.timeScale.
        k.slow = true;
        return k;
    }

    [Fact]
    public void TheBladeBreaksMonstersAndTheBossAndTheFightTargetOnlyAtZeroHealth()
    {
        Scene.Fresh();
        slowMotion slow = Go("slow").Add<slowMotion>();
        HealthBar bar = Go("health").Add<HealthBar>();
        Image fill = bar.gameObject.Add<Image>();
        bar.Maxhealth = 30;
        Blade(0);
        // The mirrored monster is destroyed on contact and its parts copy the -1 x scale.
        // timeScale drops to about 0.06 and fixedDeltaTime to 0.001.
        GameObject monster = Parts.Mover("Monster", 0);
        monster.transform.localScale = new Vector3(-1, 1, 1);
        Host.Frames(1);
        Assert.True(monster == null);
        Transform parts = Host.FindAll<Transform>().Single(t => t.name == "monsterParts(Clone)");
        Assert.Equal(-1, parts.localScale.x);
        Assert.InRange(Time.timeScale, 0.05f, 0.07f);
        Assert.Equal(0.001f, Time.fixedDeltaTime, 4);

        // A boss turned 180 on y spawns one sword and bossParts with the same 180 turn.
        GameObject boss = Parts.Mover("Boss", 0);
        boss.transform.localEulerAngles = new Vector3(0, 180, 0);
        Host.Frames(1);
        Assert.Equal(1, Parts.Clones("sword"));
        Assert.Equal(180, Host.FindAll<Transform>().Single(t => t.name == "bossParts(Clone)").eulerAngles.y, 2);

        // Two blades on the fight target take the static health from 30 to 10, so each hit costs
        // 10 and fill reads 10 / 30 = 1/3. A third blade reaches 0, destroys the target and spawns
        // the second bossParts.
        GameObject target = Parts.Mover("BossFight", 20);
        Blade(20);
        Blade(20);
        Host.Frames(1);
        Assert.Equal(10, HealthBar.health);
        Assert.True(target != null);
        Assert.Equal(1 / 3f, fill.fillAmount, 3);
        Blade(20);
        Host.Frames(1);
        Assert.True(target == null);
        Assert.Equal(2, Parts.Clones("bossParts"));
    }

    [Fact]
    public void TheBossShootsEveryTenSecondsAndEveryFiveOnceTheLastCopyIsGone()
    {
        Scene.Fresh();
        bossTir gun = Go("bossGun").Add<bossTir>();
        gun.gameObject.Add<AudioSource>();
        gun.Tir = Host.MakePrefab(Go("bolt"));
        gun.Particle = Host.MakePrefab(Go("flash"));
        gun.LastCopy = Go("lastCopy");
        // The first bolt comes at start, the second between 9.9 s and 10.1 s after that.
        Host.Frames(2);
        Assert.Equal(1, Parts.Clones("bolt"));
        Assert.True(gun.gameObject.Playing());
        Host.Seconds(9.9f);
        Assert.Equal(1, Parts.Clones("bolt"));
        Host.Seconds(0.2f);
        Assert.Equal(2, Parts.Clones("bolt"));
        // With LastCopy destroyed at about 10.1 s, only a third bolt appears by 20.1 s. The fourth
        // flash arrives by 25.1 s, 5 s later.
        Object.Destroy(gun.LastCopy);
        Host.Seconds(10);
        Assert.Equal(3, Parts.Clones("bolt"));
        Host.Seconds(5);
        Assert.Equal(4, Parts.Clones("flash"));
    }
}
