/*
 * Runs xUnit tests against a simulated game scene through the GameTest helpers, asserting the
 * rules the game keeps rather than calling its logic directly. Enemy hands out the scene's pattern
 * enemies one at a time from a queue, giving each a fresh type and hp, and Killed reads a kill
 * from the enemy's position. Each test starts its own scene with StartGame, Run or Lottery and
 * then checks prefs, statics, logs and sent events.
 */
using System.Collections.Generic;
using System.Linq;
using granmonster;
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : GameTest
{
    /// <summary>
    /// Holds 31 "Player" names followed by 17 "Bullet" names, 48 in all, so Player31 sits at index
    /// 30, Bullet1 at 31 and Bullet17 at 47, the reel indices checked below.
    /// </summary>
    static readonly string[] Items = Enumerable.Range(1, 31).Select(i => "Player" + i).Concat(Enumerable.Range(1, 17).Select(i => "Bullet" + i)).ToArray();

    // The pattern enemies of the game scene, each used once.
    readonly Queue<GameObject> enemies = new Queue<GameObject>();

    /// <summary>
    /// Refills the queue from enemies tagged "Enemies" that are in the scene only when it runs
    /// empty, so each call within a test gets a different enemy. If the scene holds none, Dequeue
    /// throws InvalidOperationException.
    /// </summary>
    HealthScripts Enemy(int type, int hp)
    {
        if (enemies.Count == 0)
            Engine.objects.Where(g => g.tag == "Enemies" && g.InScene).ToList().ForEach(enemies.Enqueue);
        GameObject enemy = enemies.Dequeue();
        enemy.GetComponent<MoveScripts>().Enemy = type;
        enemy.GetComponent<HealthScripts>().hp = hp;
        return enemy.GetComponent<HealthScripts>();
    }

    /// <summary>
    /// The tests treat a move to exactly x = -100 as a kill, so this is an exact float comparison.
    /// </summary>
    static bool Killed(Component enemy) { return enemy.transform.position.x == -100; }

    /// <summary>
    /// With score1 above 200, hp counts: 3 minus 1 leaves 2 and the enemy lives, then 2 more kills
    /// it. With score1 at 0, one hit kills even at hp 3.
    /// </summary>
    [Fact]
    public void EnemyDamageCountsHpOnlyOver200AndSpinningTypes3And4TakeNone()
    {
        StartGame();
        score.score1 = 201;
        HealthScripts tough = Enemy(1, 3);
        tough.Damage(1);
        Assert.Equal(2, tough.hp);
        Assert.False(Killed(tough));
        tough.Damage(2);
        Assert.True(Killed(tough));

        score.score1 = 0;
        HealthScripts weak = Enemy(1, 3);
        weak.Damage(1);
        Assert.True(Killed(weak));

        // A spinning type 3 enemy is not killed, and its hp goes from 1 to 2.
        HealthScripts spinner = Enemy(3, 1);
        spinner.GetComponent<MoveScripts>().RO = true;
        spinner.Damage(1);
        Assert.Equal(2, spinner.hp);
        Assert.False(Killed(spinner));

        // A spinning type 4 enemy fires an EnemyShot and stops spinning instead of dying.
        HealthScripts shooter = Enemy(4, 1);
        shooter.GetComponent<MoveScripts>().RO = true;
        shooter.Damage(1);
        Assert.NotNull(GameObject.Find("EnemyShot(Clone)"));
        Assert.False(shooter.GetComponent<MoveScripts>().RO);
        Assert.False(Killed(shooter));
    }

    [Fact]
    public void Type12SurvivesUnder200AndType120SendsItsPartOffScreen()
    {
        StartGame();
        score.score1 = 0;
        HealthScripts boss = Enemy(12, 1);
        boss.Damage(5);
        Assert.False(Killed(boss));

        HealthScripts part = Enemy(1, 1);
        HealthScripts holder = Enemy(120, 1);
        holder.Enemy12 = part.gameObject;
        holder.Damage(1);
        Assert.True(Killed(part));
        Assert.False(Killed(holder));
    }

    [Fact]
    public void MovingTypesTurnAtTheirBounds()
    {
        StartGame(3);
        Hide();
        Obj("Pattern2_2").transform.position = new Vector3(0, 20, 0);
        Obj("Pattern2_1").SetActive(true);
        Obj("Pattern2_2").SetActive(true);
        Run("wait 0.1");
        MoveScripts bounce = Obj("Pattern2_1").transform.Find("Enemy5").GetComponent<MoveScripts>();
        MoveScripts sink = Obj("Pattern2_1").transform.Find("Enemy6").GetComponent<MoveScripts>();
        MoveScripts fast = Obj("Pattern2_2").transform.Find("Enemy11").GetComponent<MoveScripts>();
        bounce.enabled = sink.enabled = fast.enabled = true;
        Assert.Equal(1.5f, bounce.direction.x);
        Assert.Equal(0.5f, sink.direction.y);
        Assert.Equal(2.5f, fast.direction.x);

        bounce.transform.position = new Vector3(bounce.max + 0.5f, 3, 0);
        sink.transform.position = new Vector3(-1.5f, sink.max + 0.5f, 0);
        fast.transform.position = new Vector3(fast.max + 0.5f, -3, 0);
        Engine.Frame();
        // Bounce goes from 1.5 to -1.5. Sink passes its max, turns to -1 and takes -1.5 as its new
        // min.
        Assert.Equal(-1.5f, bounce.direction.x);
        Assert.False(bounce.rightmove);
        Assert.Equal(-1f, sink.direction.y);
        Assert.Equal(-1.5f, sink.min);
        Assert.Equal(-2.5f, fast.direction.x);

        bounce.transform.position = new Vector3(bounce.min - 0.5f, 3, 0);
        sink.transform.position = new Vector3(-1.5f, sink.min - 0.5f, 0);
        fast.transform.position = new Vector3(fast.min - 0.5f, -3, 0);
        Engine.Frame();
        // Past the min the signs flip back, and sink returns to 0.5 with its max set to 0.5.
        Assert.Equal(1.5f, bounce.direction.x);
        Assert.Equal(0.5f, sink.direction.y);
        Assert.Equal(0.5f, sink.max);
        Assert.Equal(2.5f, fast.direction.x);
    }

    [Fact]
    public void SpinnersRestForASecondThenSpinForHalfASecond()
    {
        StartGame(4.5f);
        Hide();
        Obj("Pattern1_1").SetActive(true);
        Run("wait 0.05");
        MoveScripts spinner = Obj("Pattern1_1").transform.Find("Enemy3").GetComponent<MoveScripts>();
        spinner.enabled = true;
        Run("wait 0.9");
        Assert.False(spinner.RO);
        Run("wait 0.2");
        Assert.True(spinner.RO);
        Assert.NotEqual(0, spinner.transform.eulerAngles.z);
        Run("wait 0.5");
        Assert.False(spinner.RO);
    }

    [Fact]
    public void TheLevelPicksThePatternGroup()
    {
        StartGame();
        MapAddScripts map = Get<MapAddScripts>("MapAdd");
        ButtonScript.level = 40;
        Engine.Send(map, "OnTriggerEnter2D", Get<Collider2D>("Patten3"));
        Assert.Single(Engine.objects, g => g.name.StartsWith("Pattern") && g.activeSelf);
        Assert.Single(Engine.objects, g => g.name.StartsWith("Pattern1_") && g.activeSelf);
        ButtonScript.level = -20;
        Engine.Send(map, "OnTriggerEnter2D", Get<Collider2D>("Patten3"));
        Assert.Single(Engine.objects, g => g.name.StartsWith("Pattern3_") && g.activeSelf);
        Assert.Equal(2, score.score1);
    }

    [Fact]
    public void SpeedRisesWithTheLevelUpTo10AndStopsAtDeath()
    {
        StartGame(4.5f);
        ButtonScript.level = 2;
        Run("wait 0.05");
        Assert.Equal(1.35f, ButtonScript.speed, 3);
        ButtonScript.level = 12;
        Run("wait 0.05");
        Assert.Equal(1.95f, ButtonScript.speed, 3);
        Crash(false);
        Run("wait 0.05");
        Assert.Equal(0, ButtonScript.speed);
    }

    [Fact]
    public void FastStartLevelsUpFirstAfter45Seconds()
    {
        Run("click TouchToStart", "click FastStart", "click Start", "wait 4.5");
        Hide();
        Assert.Equal(1, Pref("Speed2"));
        Assert.Equal(0, Pref("Speed1"));
        Run("wait 40.4");
        Assert.Equal(0, ButtonScript.level);
        Run("wait 0.2");
        Assert.Equal(1, ButtonScript.level);
    }

    [Fact]
    public void PlayCountersSendTheirEventsAtTheCountedPlays()
    {
        Run("click TouchToStart");
        ButtonScript menu = Get<ButtonScript>("ButtonManager");
        PlayerPrefs.SetInt("Gameplay", 1);
        PlayerPrefs.SetInt("Speed1", 14);
        menu.GameScene();
        Assert.Equal(2, Pref("Gameplay"));
        Assert.Equal(new[] { "Play1", "Play1" }, EventManager.Events.Select(e => e.eventKey));
        Assert.Equal(new[] { "retention speed1_play15" }, Calls.Skip(1));

        // From 50, Speed1 rises to 51 and stays there on the next call, and no further events or
        // calls are made.
        PlayerPrefs.SetInt("Gameplay", 3);
        PlayerPrefs.SetInt("Speed1", 50);
        menu.GameScene();
        Assert.Equal(4, Pref("Gameplay"));
        Assert.Equal(51, Pref("Speed1"));
        menu.GameScene();
        Assert.Equal(51, Pref("Speed1"));
        Assert.Equal(2, EventManager.Events.Count);
        Assert.Single(Calls.Skip(1));

        // Two calls starting from 5 leave Gameplay at 6, and "Play5" is sent on both.
        PlayerPrefs.SetInt("Gameplay", 5);
        menu.GameScene();
        menu.GameScene();
        Assert.Equal(6, Pref("Gameplay"));
        Assert.Equal(2, EventManager.Events.Count(e => e.eventKey == "Play5"));
    }

    [Fact]
    public void ARespawnedShipIsProtectedFor3Seconds()
    {
        StartGame(4.5f);
        Crash();
        Run("click Respawn", "wait 0.1", "touch 360 640", "release");
        Crash(false);
        Run("wait 1.5");
        Assert.False(Obj("PlayerDie").activeSelf);
        Assert.False(ButtonScript.playerDie);
        Hide();
        Run("wait 1.5");
        Crash();
        Assert.True(ButtonScript.playerDie);
    }

    [Fact]
    public void TheReelLeavesOffOwnedItemsByTheirIndex()
    {
        Lottery("Player31", "Bullet1", "Bullet17");
        Run("wait 0.05");
        Transform reel = Obj("Reel").transform;
        Assert.Equal(new[] { 30, 31, 47 }, Enumerable.Range(0, reel.childCount).Where(i => !reel.GetChild(i).gameObject.activeSelf));
        Assert.Equal(new[] { "Player31", "Bullet1", "Bullet17" }, new[] { 30, 31, 47 }.Select(i => reel.GetChild(i).name));
        Assert.DoesNotContain(Get<PlayerGaCa>("PlayerGaCa").giftname, new[] { "Player31", "Bullet1", "Bullet17" });
    }

    [Fact]
    public void WithEverythingOwnedTheReelPaysCoins()
    {
        Lottery(Items);
        Run("wait 1.1");
        Assert.Equal("Coin", Get<PlayerGaCa>("PlayerGaCa").giftname);
        Assert.InRange(Obj("Coin").transform.position.x, -150, 150);
        Assert.Equal(100, Pref("money"));
        Assert.True(Obj("OK").activeSelf);
    }

    [Fact]
    public void AnEmptyReelShowsTheOkButtonAtOnceAndPaysNothing()
    {
        Lottery(Items);
        Object.Destroy(Obj("Coin"));
        Run("wait 0.1");
        Assert.True(Obj("OK").activeSelf);
        Assert.False(Get<PlayerGaCa>("PlayerGaCa").isRolling);
        Assert.Equal(0, Pref("money"));
        Assert.False(Obj("Congratulation").activeSelf);
    }

    [Fact]
    public void TheCoinShopDropsAPurchaseWithNoProductOrNoPayload()
    {
        Run("click TouchToStart", "click Shop", "wait 0.1");
        NoCoinPannel pannel = Get<NoCoinPannel>("CoinShop");
        pannel.ProcessPurchases(new GrancoinShopManager.Exchange { ExchangeKey = "coin999" }, "payload");
        Assert.Contains("Not purchasing product", Log);
        pannel.ProcessPurchases(GrancoinShopManager.Catalogue[0], null);
        Assert.Contains("Invalid payload", Log);
        Assert.DoesNotContain("billing:", Log);
    }
}
