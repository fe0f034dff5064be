/*
 * Drives the game end to end by handing Run a script of steps (waits in seconds, scene loads,
 * clicks on named objects, touches and drags in screen pixels, pause, resume and quit), then reads
 * back saved values through Pref, analytics calls through Calls, the Log text and static fields of
 * the game's scripts. Tests that rely on saved choices such as sound, ship, shot or coins write
 * them with PlayerPrefs.SetInt before the first Run or StartGame. Positions are often compared
 * through Vector3.ToString, which rounds to two decimals.
 */
using System.Linq;
using granmonster;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each of the game's jobs, run from the title as the start runs it.</summary>
public class JobTests : GameTest
{
    [Fact]
    public void TitleMakesTheGameManagerOnceAndStartsTheAnalyticsSession()
    {
        // Visiting Title a second time must not add a second GameManager clone, and plugin start
        // and session start are each recorded once.
        Run("wait 0.1", "scene Title", "wait 0.1", "scene Title", "wait 0.1");
        Assert.Single(All("GameManager(Clone)"));
        Assert.Equal(new[] { "InitPlugin", "startSession" }, Calls);
    }

    [Fact]
    public void ApplicationPauseResumeAndQuitEndAndRestartTheSession()
    {
        Run("wait 0.1", "pause", "resume", "quit");
        // Pause ends the session, resume starts a new one and quit ends it again, after the two
        // calls made at start-up.
        Assert.Equal(new[] { "InitPlugin", "startSession", "endSession", "startSession", "endSession" }, Calls);
        Assert.True(Engine.Quitting);
    }

    [Fact]
    public void SettingsSaveTheSoundAndSetTheStartSpeed()
    {
        // Clicking Sound turns startSOUND from 0 to 1; reopening SetUp must then show the toggle
        // read back from that saved value.
        Run("click TouchToStart", "click SetUp", "click Sound");
        Assert.Equal(1, Pref("startSOUND"));
        Run("click Back", "click SetUp", "wait 0.1");
        Assert.True(Get<Toggle>("Sound").isOn);
        Run("click Sound", "click Back", "click FastStart");
        Assert.Equal(0, Pref("startSOUND"));
        // Each click on FastStart flips startspeed: the first gives 1.3, the next one goes back to
        // 1.
        Assert.Equal(1.3f, toggleScrips.startspeed);
        Run("click FastStart");
        Assert.Equal(1f, toggleScrips.startspeed);
    }

    [Fact]
    public void StartingAGameCountsItSendsEventsAndFliesTheChosenShip()
    {
        PlayerPrefs.SetInt("startSOUND", 1);
        PlayerPrefs.SetInt("PlayerSet", 3);
        StartGame();
        Assert.Equal("ver 0.0.0", SceneManager.GetActiveScene().name);
        // With PlayerSet at 3 the Ship3 prefab is the one flown, and on a first game the Speed1
        // and Gameplay counters both reach 1, matching the speed1_play1 analytics events.
        Assert.NotNull(GameObject.Find("Ship3(Clone)"));
        Assert.Equal(1, Pref("Speed1"));
        Assert.Equal(1, Pref("Gameplay"));
        Assert.Equal(new[] { "firstTimeExperience speed1_play1", "retention speed1_play1" }, Calls.Where(c => c.Contains("speed")));
        Assert.Equal(new[] { "start", "start" }, EventManager.Events.Select(e => e.eventKey));
        Assert.Contains("sound: start", Log);
    }

    [Fact]
    public void CountdownShowsItsStepsPlaysTheStartSoundAndTheShipDriftsUp()
    {
        PlayerPrefs.SetInt("startSOUND", 1);
        StartGame(0.5f);
        Text countdown = Get<Text>("startspeed");
        // The countdown text changes once a second, so each 1-second wait must land on the next
        // step; the empty entry is the text after GO.
        string[] steps = { " 3 ", " 2 ", " 1 ", "GO", "" };
        foreach (string step in steps)
        {
            Assert.Equal(step, countdown.text);
            Run("wait 1");
        }
        // Splitting on the sound line gives one more piece than there are matches, so 4 means
        // exactly four countdown sounds.
        Assert.Equal(4, Log.Split("sound: countdown").Length - 1);
        // The ship must be at -3.3 + 0.5 × 5.1 = -0.75, give or take 0.05.
        Assert.InRange(Ship.transform.position.y, -3.3f + 0.5f * 5.1f - 0.05f, -3.3f + 0.5f * 5.1f + 0.05f);
    }

    [Fact]
    public void DraggingMovesTheShipByTheFingerAndKeepsItInView()
    {
        StartGame(4.5f);
        Vector3 start = Ship.transform.position;
        // Dragging 128 pixels to the right (360 to 488) must move the ship exactly 1 unit right,
        // to two decimals.
        Run("touch 360 640", "move 488 640");
        Assert.Equal(start.x + 1, Ship.transform.position.x, 2);
        // A drag far past the screen must leave the ship held at the view's right edge (viewport x
        // 1) and bottom (viewport y 0), measured at depth 10.
        Run("move 1400 -900", "release");
        Camera view = Camera.main;
        Assert.Equal(view.ViewportToWorldPoint(new Vector3(1, 0, 10)).x, Ship.transform.position.x, 3);
        Assert.Equal(view.ViewportToWorldPoint(new Vector3(0, 0, 10)).y, Ship.transform.position.y, 1);
    }

    [Fact]
    public void TheShipFiresTheChosenShotAndShotsKillEnemies()
    {
        PlayerPrefs.SetInt("startSOUND", 1);
        PlayerPrefs.SetInt("BulletSet", 2);
        StartGame(0.5f);
        // BulletSet 2 picks the Shot2 prefab, so no Shot0 is ever made.
        Assert.NotNull(GameObject.Find("Shot2(Clone)"));
        Assert.Null(GameObject.Find("Shot0(Clone)"));
        Run("wait 4", "touch 360 100");
        // A hit sound must come within 5 seconds with the player still alive, and the die sound
        // within 0.3 seconds more.
        Assert.True(Until(() => Log.Contains("sound: hit"), 5));
        Assert.False(ButtonScript.playerDie);
        Run("wait 0.3");
        Assert.Contains("sound: die", Log);
    }

    [Fact]
    public void EnemiesStartMovingWhenSeen()
    {
        StartGame();
        Assert.True(Until(() => score.score1 == 1, 8));
        // Takes the first active enemy once the first marker has scored; its MoveScripts must stay
        // off until its sprite is visible from the main camera and be on 0.1 seconds after.
        MoveScripts enemy = Engine.objects.Where(g => g.tag == "Enemies" && g.activeInHierarchy).Select(g => g.GetComponent<MoveScripts>()).First();
        Run("wait 0.1");
        Assert.False(enemy.enabled);
        Assert.True(Until(() => enemy.GetComponent<SpriteRenderer>().IsVisibleFrom(Camera.main), 3));
        Run("wait 0.1");
        Assert.True(enemy.enabled);
    }

    [Fact]
    public void EachPatten3MarkerRaisesTheScoreAndEnablesAPattern()
    {
        StartGame();
        Assert.True(Until(() => score.score1 == 1, 8));
        // A single marker shows 1 on the score text and leaves exactly one Pattern object active.
        Assert.Equal("1", Get<Text>("score_text").text);
        Assert.Single(Engine.objects, g => g.name.StartsWith("Pattern") && g.activeSelf);
    }

    [Fact]
    public void SpeedFollowsTheCountdownThenTheLevelWhichRisesEvery15Seconds()
    {
        StartGame(1);
        // One second in, the speed must equal 1.1 + starttime × 1.3, to one decimal.
        Assert.Equal(1.1f + PlayerScripts.starttime * 1.3f, ButtonScript.speed, 1);
        Run("wait 3.5");
        Hide();
        // At 4.5 seconds in all, the speed must be the level-0 value 1.2.
        Assert.Equal(1.2f, ButtonScript.speed, 3);
        Run("wait 10.4");
        // At 1 + 3.5 + 10.4 = 14.9 seconds the level is still 0; 0.1 seconds later, at 15, it must
        // be 1.
        Assert.Equal(0, ButtonScript.level);
        Run("wait 0.1");
        Assert.Equal(1, ButtonScript.level);
    }

    [Fact]
    public void DeathFreezesTheGamePaysOnceAndRespawnResumesOnATouch()
    {
        PlayerPrefs.SetInt("startSOUND", 1);
        PlayerPrefs.SetInt("money", 10);
        // score1 is static, so a value left by another test would otherwise change the payout
        // checked below.
        score.score1 = 0;
        StartGame(4.5f);
        Crash(false);
        Assert.Contains("sound: crash", Log);
        Assert.Equal(0, Ship.GetComponent<SpriteRenderer>().color.a);
        Assert.NotNull(GameObject.Find("DieEffect(Clone)"));
        Assert.True(Until(() => Obj("PlayerDie").activeSelf, 2));
        // Once the death screen is up, time is frozen at timeScale 0 and the score has been added
        // to the 10 saved coins.
        Assert.Equal(0, Time.timeScale);
        Assert.False(Obj("normalUI").activeSelf);
        Assert.Equal(10 + score.score1, Pref("money"));
        Run("click Respawn", "wait 0.1");
        Assert.False(Obj("PlayerDie").activeSelf);
        // Compared as strings, which round to two decimals, so tiny float drift does not fail the
        // check.
        Assert.Equal(new Vector3(0, -3.6f, 0).ToString(), Ship.transform.position.ToString());
        Assert.Equal(1, Ship.GetComponent<SpriteRenderer>().color.a);
        // The respawned game stays frozen until a touch and release.
        Run("touch 360 640", "release");
        Assert.Equal(1, Time.timeScale);
        score.score1 = 50;
        Run("wait 3");
        // A second death after respawning must pay nothing: money stays 10 although score1 is now
        // 50.
        Crash();
        Assert.Equal(10, Pref("money"));
    }

    [Fact]
    public void PauseStopsTheGameAndContinueResumesIt()
    {
        StartGame(2);
        Run("click Pause");
        Assert.True(Obj("pauseUI").activeSelf);
        Assert.False(Obj("normalUI").activeSelf);
        Vector3 shot = GameObject.Find("Shot0(Clone)").transform.position;
        Run("wait 1");
        // While paused a shot must not move at all over one second; after Continue it must have
        // moved.
        Assert.Equal(shot.ToString(), GameObject.Find("Shot0(Clone)").transform.position.ToString());
        Run("click Continue", "wait 0.1");
        Assert.False(Obj("pauseUI").activeSelf);
        Assert.True(Obj("normalUI").activeSelf);
        Assert.NotEqual(shot.ToString(), GameObject.Find("Shot0(Clone)").transform.position.ToString());
        Run("click Pause", "click PauseMenu");
        // Leaving through the pause menu must restore normal time.
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void RetryStartsAgainAndTheMenuButtonLeavesTheGame()
    {
        StartGame(4.5f);
        Crash();
        Run("click Retry", "wait 0.1");
        Assert.Equal("ver 0.0.0", SceneManager.GetActiveScene().name);
        // Both Retry and the game-over menu must leave moneyGet set and time running again.
        Assert.True(FinshScore.moneyGet);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, Ship.GetComponent<SpriteRenderer>().color.a);
        Run("wait 4.4");
        Crash();
        Run("click GameoverMenu");
        Assert.Equal("main sence", SceneManager.GetActiveScene().name);
        Assert.True(FinshScore.moneyGet);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void SceneryScrollsSpinsSlidesAndRemovesWhatLeavesTheView()
    {
        StartGame();
        Vector3 background = Obj("Background").transform.position, camera = Camera.main.transform.position, well = Obj("Well").transform.position;
        Run("wait 1");
        float moved = Obj("Background").transform.position.y - background.y;
        Assert.True(moved < 0);
        // After one second the background must have moved down by exactly as much as the camera,
        // to four decimals.
        Assert.Equal(moved, Camera.main.transform.position.y - camera.y, 4);
        Assert.NotEqual(0, Obj("Rata").transform.eulerAngles.z);
        // The Well stays put for the first second, then must slide right within 3 seconds, with
        // positioncheck reporting WellOn.
        Assert.Equal(well.ToString(), Obj("Well").transform.position.ToString());
        Assert.True(Until(() => Obj("Well").transform.position.x > well.x, 3));
        Assert.True(Get<positioncheck>("PositionCheck").WellOn);
        Assert.True(Until(() => score.score1 == 1, 6));
        Hide();
        Assert.True(Until(() => Engine.objects.Any(g => g.tag == "Enemies" && !g.activeSelf), 6));
        GameObject enemy = Engine.objects.First(g => g.tag == "Enemies" && !g.activeSelf);
        // The first enemy switched off must be more than 5 units below the camera, and no live
        // shot may be 7.5 units or more above it.
        Assert.True(enemy.transform.position.y < Camera.main.transform.position.y - 5);
        Assert.All(Engine.objects.Where(g => g.tag == "bullet" && g.InScene), s => Assert.True(s.transform.position.y < Camera.main.transform.position.y + 7.5f));
    }

    [Fact]
    public void ShopShipsAreChosenWhenOwnedAndBoughtOnlyWhenPaid()
    {
        PlayerPrefs.SetInt("Player2", 1);
        Run("click TouchToStart", "click Shop", "wait 0.1", "click Player2", "click Player3", "wait 0.1");
        // Player2 is owned, so clicking it chooses it; Player3 is not, and with the store
        // declining it stays unowned.
        Assert.Equal(2, Pref("PlayerSet"));
        Assert.Equal(0, Pref("Player3"));
        Assert.Contains("billing: playerobject declined", Log);
        // The chosen ship is drawn at 1.3 scale with its Gcoin child hidden; an unowned one is
        // dimmed to red 0.2 and shows Gcoin.
        Assert.Equal(1.3f, Obj("Player2").transform.localScale.x);
        Assert.False(Obj("Player2").transform.Find("Gcoin").gameObject.activeSelf);
        Assert.Equal(0.2f, Get<Image>("Player3").color.r);
        Assert.True(Obj("Player3").transform.Find("Gcoin").gameObject.activeSelf);
        // Once the store pays, the same click buys Player3, shows BuyEffect and restores full
        // colour.
        AppStore.Current.Pays = true;
        Run("click Player3", "wait 0.1");
        Assert.Equal(1, Pref("Player3"));
        Assert.NotNull(GameObject.Find("BuyEffect(Clone)"));
        Assert.Equal(1f, Get<Image>("Player3").color.r);
    }

    [Fact]
    public void ShopShotsAreChosenWhenOwnedAndBoughtOnlyWhenPaid()
    {
        PlayerPrefs.SetInt("Bullet4", 1);
        Run("click TouchToStart", "click Shop", "wait 0.1", "click Bullet4", "click Bullet5", "wait 0.1");
        Assert.Equal(4, Pref("BulletSet"));
        Assert.Equal(0, Pref("Bullet5"));
        Assert.Equal(1.3f, Obj("Bullet4").transform.localScale.x);
        AppStore.Current.Pays = true;
        Run("click Bullet5", "wait 0.1");
        Assert.Equal(1, Pref("Bullet5"));
        // Buying Bullet5 must not change the chosen shot, which stays 4.
        Assert.Equal(4, Pref("BulletSet"));
    }

    [Fact]
    public void TheLotteryButtonWorksFrom100CoinsAndTakesThem()
    {
        PlayerPrefs.SetInt("money", 99);
        Run("click TouchToStart", "click Shop", "wait 0.1", "click GaCa");
        // At 99 coins the GaCa button is disabled and the click leaves the scene unchanged.
        Assert.False(Get<Button>("GaCa").interactable);
        Assert.Equal("Shop", SceneManager.GetActiveScene().name);
        PlayerPrefs.SetInt("money", 100);
        // After the wait, 100 coins are enough; entering the lottery takes all 100.
        Run("wait 0.1", "click GaCa");
        Assert.Equal("PlayerGaCa", SceneManager.GetActiveScene().name);
        Assert.Equal(0, Pref("money"));
    }

    [Fact]
    public void TheLotteryUnlocksAnUnownedItemAndShowsTheResult()
    {
        PlayerPrefs.SetInt("startSOUND", 1);
        PlayerPrefs.SetInt("Gaca", 1);
        Lottery("Player1");
        Run("wait 0.1");
        Assert.False(Obj("Reel").transform.Find("Player1").gameObject.activeSelf);
        // Skip(2) passes over the InitPlugin and startSession calls made at start-up.
        Assert.Equal(new[] { "firstTimeExperience shop_object1", "retention shop_object1" }, Calls.Skip(2));
        Assert.Equal(2, Pref("Gaca"));
        string prize = Get<PlayerGaCa>("PlayerGaCa").giftname;
        Run("wait 6.1");
        // The prize is saved only after 6.1 seconds, together with OK, the congratulation, its
        // sound and the playing audio.
        Assert.Equal(1, Pref(prize));
        Assert.True(Obj("OK").activeSelf);
        Assert.True(Obj("Congratulation").activeSelf);
        Assert.Contains("sound: prize", Log);
        Assert.True(Get<AudioSource>("PlayerGaCa").isPlaying);
        Run("click OK");
        Assert.Equal("Shop", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void TheCoinShopRegistersItsExchangesAndStartsAPurchase()
    {
        Run("click TouchToStart", "click Shop", "wait 0.1");
        Product product = Google_Gran.m_StoreController.products.WithID("coin500");
        // coin500 is registered as a consumable as soon as the shop opens; the coin100 panel
        // appears only after GranmonsterShopButton and closes again when a purchase is declined.
        Assert.Equal(ProductType.Consumable, product.definition.type);
        Assert.Null(GameObject.Find("coin100"));
        Run("click GranmonsterShopButton");
        Assert.NotNull(GameObject.Find("coin100"));
        Run("click coin500");
        Assert.Contains("billing: coin500 declined", Log);
        Assert.Null(GameObject.Find("coin100"));
    }

    [Fact]
    public void RestoringPurchasesRunsOnlyOnIPhone()
    {
        Run("click TouchToStart", "click Shop", "wait 0.1", "click Restore");
        // On the default platform Restore does nothing; only as IPhonePlayer does it reach the
        // store, which reports nothing bought.
        Assert.DoesNotContain("restore", Log);
        Application.platform = RuntimePlatform.IPhonePlayer;
        Run("click Restore");
        Assert.Contains("billing: restore found nothing bought", Log);
    }

    [Fact]
    public void TheGameManagerPlaysSoundsOnlyWhenSoundIsOn()
    {
        Run("click TouchToStart", "click SetUp", "wait 0.1");
        // With sound off nothing is logged; after turning it on the Back click sounds, and setting
        // the static hit and die flags makes both sounds play within 0.1 seconds.
        Assert.DoesNotContain("sound:", Log);
        Run("click Sound", "click Back", "wait 0.1");
        Assert.Contains("sound: click", Log);
        GameManager.Enemyhitsound = GameManager.Enemydiesound = true;
        Run("wait 0.1");
        Assert.Contains("sound: hit", Log);
        Assert.Contains("sound: die", Log);
    }

    [Fact]
    public void ExitQuits()
    {
        Run("wait 0.1", "click TouchToStart", "click Exit");
        Assert.True(Engine.Quitting);
        // Exit must quit and end the session as the very last analytics call.
        Assert.Equal("endSession", Calls.Last());
    }
}
