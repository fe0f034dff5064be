/*
 * Builds every scene's objects in code and registers the six builders with Engine.Start, whose
 * order gives the build indexes and whose first entry, Title, loads at once. Each builder creates
 * GameObjects, adds the game's scripts and fills their fields as a scene file would, and the
 * engine then wakes whatever is active. Bullets, enemy shots, ships, effects and the GameManager
 * are marked as prefabs, so they stay out of the scene until copied. Helpers make plain objects,
 * sprites with matching boxes, movers, enemies, buttons and shop items.
 */
using System;
using granmonster;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The engine's part: the six scenes in build order, each building the objects its scripts look up
/// or are wired to, with blank placeholder art (a sprite is a size and a colour).
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The coin catalogue is reset and filled before the first scene is built, because the
    /// Granmonster shop copies it when initialised and lists it when opened. Running Boot again
    /// still leaves exactly these two exchanges.
    /// </summary>
    public static void Boot()
    {
        GrancoinShopManager.Catalogue.Clear();
        GrancoinShopManager.Catalogue.Add(new GrancoinShopManager.Exchange { ExchangeKey = "coin100" });
        GrancoinShopManager.Catalogue.Add(new GrancoinShopManager.Exchange { ExchangeKey = "coin500" });
        // Scene names must match what LoadScene is given, spaces included. Their places here
        // become build indexes 0 to 5.
        Engine.Start(("Title", Title), ("main sence", Menu), ("ver 0.0.0", Game), ("Shop", Shop), ("PlayerGaCa", Lottery), ("SetUp", SetUp));
    }

    static void Title()
    {
        // Each scene needs a fresh ButtonManager, because loading a scene destroys every object
        // that is not kept, the old handlers included.
        ButtonScript buttons = Buttons();
        new GameObject("Title").AddComponent<GameBi_Title>();
        // The GameManager is a prefab, so it gets no messages itself, and Gamestart is handed this
        // prefab rather than a live copy.
        GameObject manager = Engine.Prefab(new GameObject("GameManager"));
        GameManager sounds = manager.AddComponent<GameManager>();
        sounds.buttonclick = Clip("click");
        sounds.startbuttonclick = Clip("start");
        sounds.Enemyhit = Clip("hit");
        sounds.Enemydie = Clip("die");
        new GameObject("Gamestart").AddComponent<Gamestart>().gameManager = manager;
        Btn("TouchToStart", null, buttons.MenuScene);
    }

    static void Menu()
    {
        ButtonScript buttons = Buttons();
        Btn("Start", null, buttons.GameScene);
        Btn("Shop", null, buttons.ShopButton);
        Btn("SetUp", null, buttons.SetUpButton);
        Btn("Exit", null, buttons.ExitButton);
        toggleScrips fast = Toggled("FastStart");
        fast.speedToggle = fast.GetComponent<Toggle>();
        fast.speedToggle.onValueChanged.AddListener(fast.SpeedToggle);
    }

    static void SetUp()
    {
        ButtonScript buttons = Buttons();
        toggleScrips sound = Toggled("Sound");
        sound.soundToggle = sound.GetComponent<Toggle>();
        sound.soundToggle.onValueChanged.AddListener(sound.SoundToggle);
        Btn("Back", null, buttons.MenuScene);
    }

    static void Game()
    {
        GameObject camera = Obj("Main Camera", null, 0, 0);
        // At z -10 and tagged MainCamera, this is what Camera.main returns. With orthographic size
        // 5 and 720 by 1280 pixels, it sees y from -5 to 5 and x from -2.8125 to 2.8125.
        camera.transform.position = new Vector3(0, 0, -10);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        ButtonScript buttons = Buttons();
        AddManager ads = new GameObject("AddManager").AddComponent<AddManager>();

        Transform canvas = Obj("Canvas").transform;
        Btn("Pause", Obj("normalUI", canvas).transform, buttons.PuaseButton);
        GameObject pauseUI = Obj("pauseUI", canvas);
        Btn("Continue", pauseUI.transform, buttons.ContnueButton);
        Btn("PauseMenu", pauseUI.transform, buttons.MenuScene);
        // The pause and game-over panels start hidden. Because they are built inactive, their
        // scripts are woken only when something activates them.
        pauseUI.SetActive(false);
        GameObject playerDie = Obj("PlayerDie", canvas);
        playerDie.AddComponent<Text>();
        playerDie.AddComponent<FinshScore>();
        Btn("Respawn", playerDie.transform, ads.RespwanButton);
        Btn("Retry", playerDie.transform, buttons.RetryButton);
        Btn("GameoverMenu", playerDie.transform, buttons.GameoverMainMenuBtn);
        playerDie.SetActive(false);
        Obj("startspeed", canvas).AddComponent<Text>();
        Obj("score_text", canvas).AddComponent<Text>().gameObject.AddComponent<score>();

        // Eighteen player shots, each a prefab 0.3 square, tagged "bullet", with speed 5 and y
        // direction 1. The whole array goes to every ship's weapon.
        var shots = new Transform[18];
        for (int i = 0; i < shots.Length; i++)
        {
            GameObject shot = Engine.Prefab(Mover("Shot" + i, null, 0, 0, 0.3f, "bullet", 5, 1));
            shot.AddComponent<ShotScripts>();
            shots[i] = shot.transform;
        }
        GameObject enemyShot = Engine.Prefab(Mover("EnemyShot", null, 0, 0, 0.3f, "enemyShot", 3, -1));
        enemyShot.AddComponent<ShotScripts>().isEnemyShot = true;

        ParticleSystem startEffect = Effect("StartEffect"), dieEffect = Effect("DieEffect");
        // The Players group is the prefab, so copying it copies all 31 ships. Every ship shares
        // the same two effects, the same clip names and the same shot array.
        Transform players = Engine.Prefab(new GameObject("Players")).transform;
        for (int i = 1; i <= 31; i++)
        {
            GameObject ship = Mover("Ship" + i, players, 0, 0, 0.8f, "Player", 0, 0);
            ship.AddComponent<HealthScripts>().isEnemy = false;
            PlayerScripts pilot = ship.AddComponent<PlayerScripts>();
            pilot.StartEffect = startEffect;
            pilot.DieEffect = dieEffect;
            pilot.dieSound = Clip("crash");
            pilot.startsound = Clip("countdown");
            ship.AddComponent<WeaponScripts>().shotPrefabs = shots;
        }

        // Three groups of inactive patterns; each holds two enemies of the moving types, a block
        // and the patten3 marker that calls the next pattern.
        int[] types = { 3, 4, 5, 6, 11 };
        var groups = new Transform[3];
        for (int g = 0; g < 3; g++)
        {
            groups[g] = Obj("Map" + (g + 1)).transform;
            for (int k = 0; k < 2; k++)
            {
                GameObject pattern = Obj("Pattern" + (g + 1) + "_" + (k + 1), groups[g], 0, 7);
                pattern.AddComponent<ScrollingScripts>();
                // The two enemies take neighbouring entries of types, wrapping at five: Map1 gets
                // 3 and 4, then 4 and 5; Map2 gets 5 and 6, then 6 and 11; Map3 gets 11 and 3,
                // then 3 and 4.
                Enemy(pattern.transform, types[(2 * g + k) % 5], 0, 0, enemyShot);
                Enemy(pattern.transform, types[(2 * g + k + 1) % 5], -1.5f, 2, enemyShot);
                Sprite("Block", pattern.transform, 1.8f, 3.5f, 0.6f, 0.6f, "Mapobj");
                Sprite("Marker", pattern.transform, 0, 8, 6, 0.2f, "patten3");
                pattern.SetActive(false);
            }
        }
        // As children of the camera, these keep their offsets while it moves. MapAdd sits 5.5
        // above centre, half a unit past the top edge. Remover sits 7 below and BulletRemover 7
        // above, both 12 wide, more than the whole view.
        MapAddScripts map = Sprite("MapAdd", camera.transform, 0, 5.5f, 10, 0.5f).AddComponent<MapAddScripts>();
        map.Map_1 = groups[0];
        map.Map_2 = groups[1];
        map.Map_3 = groups[2];
        map.Player = players;
        Sprite("Remover", camera.transform, 0, -7, 12, 1).AddComponent<RemoveScripts>();
        Sprite("BulletRemover", camera.transform, 0, 7, 12, 1).AddComponent<bulletRemover>();

        // The first marker arrives about a second after the countdown.
        Sprite("Patten3", null, 0, 72, 6, 0.2f, "patten3").AddComponent<ScrollingScripts>();
        Sprite("GameStart", null, 0, 0, 1, 1, "GameStart");
        ScrollingScripts background = Sprite("Background", null, 0, 0, 6, 10, box: false).AddComponent<ScrollingScripts>();
        background.isLinkedToCamera = true;
        background.speed = new Vector2(0, 0.1f);
        Sprite("Rata", null, 2.2f, 3.5f, 0.8f, 0.8f, "Mapobj").AddComponent<Rata>();
        GameObject check = Sprite("PositionCheck", null, 0, -2, 6, 0.2f);
        check.AddComponent<positioncheck>();
        Sprite("Well", null, -2.5f, 2, 1, 0.5f, box: false).AddComponent<openwell>().PositionCheck = check;
    }

    static void Shop()
    {
        ButtonScript buttons = Buttons();
        GameObject inapp = new GameObject("InApp");
        inappadd store = inapp.AddComponent<inappadd>();
        ParticleSystem buyEffect = Effect("BuyEffect");
        for (int i = 1; i <= 31; i++)
        {
            // Items are numbered from 1, and each click calls the list's method named from that
            // number, such as Player7On. Bullets likewise call Bullet1On to Bullet17On.
            PlayerList list = ShopItem("Player" + i, true, i).gameObject.AddComponent<PlayerList>();
            list.inappmanager = inapp;
            list.GranbuyEff = buyEffect;
            list.GetComponent<Button>().onClick.AddListener(Call(list, "Player" + i + "On"));
        }
        for (int i = 1; i <= 17; i++)
        {
            BulletList list = ShopItem("Bullet" + i, false, i).gameObject.AddComponent<BulletList>();
            list.inappmanager = inapp;
            list.GranBuyEff = buyEffect;
            list.GetComponent<Button>().onClick.AddListener(Call(list, "Bullet" + i + "On"));
        }
        // The lottery entry has number 0, is not a player item, and sends its click to
        // ButtonScript.PlayerGaCaButton instead of to a list.
        ShopButtonOnOff lottery = ShopItem("GaCa", false, 0);
        lottery.GacaBtn = true;
        lottery.ShopBtn.onClick.AddListener(buttons.PlayerGaCaButton);
        Btn("Restore", null, store.addRestorePurchases);
        GameObject coinShop = Obj("CoinShop");
        NoCoinPannel pannel = coinShop.AddComponent<NoCoinPannel>();
        pannel.buttonParent = coinShop.transform;
        pannel.widgetParent = Obj("Widget", coinShop.transform).transform;
        Btn("Back", null, buttons.MenuScene);
    }

    static void Lottery()
    {
        ButtonScript buttons = Buttons();
        // The reel holds 49 entries in a fixed order: Player1 to Player31, then Bullet1 to
        // Bullet17, then Coin.
        Transform reel = Obj("Reel").transform;
        for (int i = 1; i <= 31; i++)
            Obj("Player" + i, reel);
        for (int i = 1; i <= 17; i++)
            Obj("Bullet" + i, reel);
        Obj("Coin", reel);
        Button ok = Btn("OK", null, buttons.ShopButton);
        ok.gameObject.SetActive(false);
        GameObject banner = Obj("Congratulation");
        Image cong = banner.AddComponent<Image>();
        banner.SetActive(false);
        PlayerGaCa gaca = new GameObject("PlayerGaCa").AddComponent<PlayerGaCa>();
        gaca.roll = reel;
        gaca.rollCurve = AnimationCurve.Linear(0, 0, 1, 1);
        gaca.OkBtn = ok;
        gaca.cong = cong;
        gaca.gacaEffect = Effect("GacaEffect");
        gaca.GaCabgm = Clip("lottery music");
        gaca.GaCasound = Clip("prize");
    }

    static ButtonScript Buttons() { return new GameObject("ButtonManager").AddComponent<ButtonScript>(); }

    static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0)
    {
        var g = new GameObject(name);
        g.transform.SetParent(parent);
        g.transform.localPosition = new Vector3(x, y, 0);
        return g;
    }

    // A blank sprite, with a box where it meets other things.
    static GameObject Sprite(string name, Transform parent, float x, float y, float w, float h, string tag = "Untagged", bool box = true)
    {
        GameObject g = Obj(name, parent, x, y);
        g.tag = tag;
        // The collider gets the sprite's width and height, so what is seen and what touches match.
        // Passing box false makes art that no trigger reaches.
        g.AddComponent<SpriteRenderer>().size = new Vector2(w, h);
        if (box)
            g.AddComponent<Collider2D>().size = new Vector2(w, h);
        return g;
    }

    static GameObject Mover(string name, Transform parent, float x, float y, float size, string tag, float speed, float direction)
    {
        // Movers are square, and their direction is set only on y: 1 for player shots, -1 for
        // enemies and enemy shots, and 0 for ships.
        GameObject g = Sprite(name, parent, x, y, size, size, tag);
        g.AddComponent<Rigidbody2D>();
        MoveScripts move = g.AddComponent<MoveScripts>();
        move.speed = new Vector2(speed, speed);
        move.direction = new Vector2(0, direction);
        return g;
    }

    static void Enemy(Transform pattern, int type, float x, float y, GameObject enemyShot)
    {
        // Enemies are 0.8 square with speed 2 and direction -1. Each carries its type number in
        // MoveScripts and gets the enemy-shot prefab through its health script.
        GameObject enemy = Mover("Enemy" + type, pattern, x, y, 0.8f, "Enemies", 2, -1);
        MoveScripts move = enemy.GetComponent<MoveScripts>();
        move.Enemy = type;
        move.Invoketime = 0.5f;
        enemy.AddComponent<EnemiesScripts>();
        enemy.AddComponent<HealthScripts>().EnemyShot = enemyShot;
    }

    static Button Btn(string name, Transform parent, UnityAction onClick)
    {
        var g = new GameObject(name, typeof(RectTransform));
        g.transform.SetParent(parent);
        g.AddComponent<Image>();
        Button button = g.AddComponent<Button>();
        button.onClick.AddListener(onClick);
        return button;
    }

    static ShopButtonOnOff ShopItem(string name, bool playercat, int btnNum)
    {
        var g = new GameObject(name, typeof(RectTransform));
        g.AddComponent<Image>();
        ShopButtonOnOff look = g.AddComponent<ShopButtonOnOff>();
        look.ShopBtn = g.AddComponent<Button>();
        look.playercat = playercat;
        look.btnNum = btnNum;
        look.gcoinImage = Obj("Gcoin", g.transform);
        return look;
    }

    static toggleScrips Toggled(string name)
    {
        var g = new GameObject(name);
        g.AddComponent<Toggle>();
        return g.AddComponent<toggleScrips>();
    }

    static UnityAction Call(object target, string method)
    {
        // Binds the named method to this instance. Delegate.CreateDelegate throws
        // ArgumentException when no matching parameterless void method of that name exists, so
        // every numbered item needs its method.
        return (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), target, method);
    }

    static AudioClip Clip(string name) { return new AudioClip { name = name }; }

    static ParticleSystem Effect(string name) { return Engine.Prefab(new GameObject(name)).AddComponent<ParticleSystem>(); }
}
