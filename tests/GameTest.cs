using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using granmonster;
using IgaworksUnityAOS;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example afresh for each test, with its own saved values, and drives it as the start
/// does: commands, frames, clicks and touches.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;
    readonly string prefs = Path.GetTempFileName();

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
        GameBi_Title.first = true;
        toggleScrips.startspeed = 1;
        FinshScore.moneyGet = true;
        ButtonScript.timestart = 0;
        ButtonScript.level = 0;
        AddManager.PlayerRespawn = false;
        PlayerList.GcoinBuyobj = false;
        GameManager.buttonclicksound = GameManager.startbuttonclicksound = GameManager.Enemyhitsound = GameManager.Enemydiesound = false;
        Google_Gran.m_StoreController = null;
        Google_Gran.m_StoreExtensionProvider = null;
        AppStore.Current = new AppStore();
        IgaworksUnityPluginAOS.Calls.Clear();
        EventManager.Events.Clear();
        Application.platform = RuntimePlatform.Android;
        UnityEngine.Random.InitState(1);
        Console.SetOut(output);
        Scenes.Boot();
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(prefs);
    }

    protected string Log { get { return output.ToString(); } }

    protected static List<string> Calls { get { return IgaworksUnityPluginAOS.Calls; } }

    protected static void Run(params string[] lines)
    {
        foreach (string line in lines)
            Commands.Run(line);
    }

    protected static int Pref(string key) { return PlayerPrefs.GetInt(key); }

    protected static GameObject Obj(string name) { return Engine.Find(name); }

    protected static T Get<T>(string name) { return Engine.Find(name).GetComponent<T>(); }

    protected static List<GameObject> All(string name)
    {
        return Engine.objects.Where(g => g.name == name && g.InScene).ToList();
    }

    protected static GameObject Ship { get { return GameObject.Find("Ship1(Clone)"); } }

    /// <summary>From the title to a game in progress, the countdown and its speed run out.</summary>
    protected static void StartGame(float seconds = 0.1f)
    {
        Run("click TouchToStart", "click Start");
        Engine.Run(seconds);
    }

    /// <summary>Runs frames until the condition holds; false if it never did in that time.</summary>
    protected static bool Until(Func<bool> condition, float seconds)
    {
        for (int i = (int)(seconds * 60); i > 0; i--)
        {
            if (condition())
                return true;
            Engine.Frame();
        }
        return condition();
    }

    /// <summary>Pays 100 coins for the lottery in the shop, with these items owned.</summary>
    protected static void Lottery(params string[] owned)
    {
        foreach (string item in owned)
            PlayerPrefs.SetInt(item, 1);
        PlayerPrefs.SetInt("money", 100);
        Run("click TouchToStart", "click Shop", "wait 0.1", "click GaCa");
    }

    /// <summary>Drags the ship to the bottom right corner, out of the patterns' way.</summary>
    protected static void Hide() { Run("touch 360 640", "move 2000 -2000", "release"); }

    /// <summary>Drags the ship onto the spinning obstacle; then waits for the death panel, unless told not to.</summary>
    protected static void Crash(bool wait = true)
    {
        Vector3 from = Ship.transform.position, to = Obj("Rata").transform.position;
        Run("touch 360 640", "move " + (int)(360 + (to.x - from.x) * 128) + " " + (int)(640 + (to.y - 0.4f - from.y) * 128), "release");
        Assert.True(!wait || Until(() => Obj("PlayerDie").activeSelf, 2));
    }
}
