/*
 * Handles the game's UI buttons and keeps shared gameplay state in statics that persist across
 * scene loads. Each frame Update recomputes the static speed: zero after death, a countdown value
 * before play begins, and a level-based value after that. Starting or retrying a game sets
 * timestart; once the game scene (build index 2) is active, Update uses it to start a repeating
 * LevelUP timer whose first delay depends on the chosen start speed. GameScene also records
 * play-count milestones in PlayerPrefs, reports them to the analytics plugin and the event
 * manager, and then loads the game scene. The pause, continue and retry handlers switch time scale
 * and panels.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonScript : MonoBehaviour
{
    /// <summary>
    /// The normal and pause panels are looked up by name under "Canvas" instead of being assigned
    /// in the inspector, because they belong to the game scene rather than to the scene holding
    /// this script.
    /// </summary>
    GameObject normalPanel;
    GameObject pausePanel;
    /******************속도조절******************/
    public static float speed = 0;
    /// <summary>
    /// Raised by one on each LevelUP tick; the static speed follows it until level 10, where speed
    /// is capped.
    /// </summary>
    public static float level;
    /// <summary>
    /// Set by RetryButton so that the first Update in the reloaded game scene looks the panels up
    /// again, then cleared.
    /// </summary>
    public static bool buttonmode;
    /// <summary>
    /// While true, Update holds speed at 0.
    /// </summary>
    public static bool playerDie;
    /// <summary>
    /// One-shot signal set to 1 by GameScene and RetryButton; Update consumes it in scene index 2
    /// to start the level timer.
    /// </summary>
    public static int timestart;
    public bool puase;
    /// <summary>
    /// Seconds between level increments, also used as the base for the first delay.
    /// </summary>
    public float LevelTime = 15f;
    /******************난이도******************/
    public GameObject StartSpeed;
    /// <summary>
    /// Copy of toggleScrips.startspeed refreshed every frame; only the values 1 and 1.3 start the
    /// level timer.
    /// </summary>
    public float StartFloat=0;


    /// <summary>
    /// The statics survive scene loads, so speed and level are reset here to start each instance of
    /// this script from zero.
    /// </summary>
    void Start()
    {
        speed = 0;
        level = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Branch order decides precedence: death overrides everything, then the pre-start
        // countdown, then level-based speed.
        if (playerDie)
        {
            speed = 0;
            if(PlayerScripts.starttime < 0)
            {
                playerDie = true;
            }
        }

        else if(!playerDie && !PlayerScripts.GameStart && !PlayerScripts.StartTouch && PlayerScripts.starttime > 0)
        {
            // Countdown speed. For example, starttime 2 gives 1.1 + 2 × 1.3 = 3.7, and as
            // starttime falls toward 0 the speed eases toward 1.1.
            speed = 1.1f + PlayerScripts.starttime * 1.3f;
            
        }
        else if (!playerDie)
        {
            // Level speed. For example, level 4 gives 1.2 + 4 × 0.075 = 1.5, and level 10 gives
            // exactly 1.95.
            speed = 1.2f + level * 0.075f;
            // Clamp for levels above 10. Level 12 would otherwise give 2.1, but it is held at
            // 1.95.
            if(level >= 10)
            {
                speed = 1.95f;
            }
        }

        StartFloat = toggleScrips.startspeed;
        if (SceneManager.GetActiveScene().buildIndex == 2 && timestart == 1)
        {
            // Stops any earlier LevelUP repetition first, so that a retry does not stack a second
            // timer on top of the old one.
            CancelInvoke();
            // Invoke timers run on scaled time, so the time scale must be 1 for LevelUP to fire
            // after an earlier pause.
            Time.timeScale = 1;
            if (StartFloat == 1)
            {
                // With LevelTime 15, the first level-up comes at 15 s and the rest follow every 15
                // s.
                InvokeRepeating("LevelUP", LevelTime, LevelTime);
                // Clearing timestart makes this block run once per start or retry.
                timestart = 0;
            }
            else if (StartFloat == 1.3f)
            {
                // In the 1.3 mode the first level-up waits 45 s (3 × 15) and then repeats every 15
                // s; RetryButton also starts this mode at level 4.
                InvokeRepeating("LevelUP", LevelTime * 3f, LevelTime);
                timestart = 0;
            }
        }
        if (SceneManager.GetActiveScene().buildIndex == 2 && buttonmode == true)
        {
            // GameObject.Find returns only active objects, while transform.Find also finds
            // inactive children, which lets the hidden pause panel be located under the active
            // Canvas.
            normalPanel = GameObject.Find("Canvas").transform.Find("normalUI").gameObject;
            pausePanel = GameObject.Find("Canvas").transform.Find("pauseUI").gameObject;
            buttonmode = false;
        }
    }

    /// <summary>
    /// Invoked by the start button. It counts plays per speed mode for analytics milestones,
    /// advances the "Gameplay" counter for event rewards, arms the level timer through timestart,
    /// and loads the game scene.
    /// </summary>
    public void GameScene()
    {
        int Playcount;
        int SpeedCount1, SpeedCount2;
        Playcount = PlayerPrefs.GetInt("Gameplay");
        SpeedCount1 = PlayerPrefs.GetInt("Speed1");
        SpeedCount2 = PlayerPrefs.GetInt("Speed2");

        // The counter goes up only while it is 50 or less, so it stops at 51. A stored 50 becomes
        // 51 and matches no case, and every later call skips the block, so each milestone fires at
        // most once per install.
        if (SpeedCount1 <= 50 && toggleScrips.startspeed == 1)
        {
            SpeedCount1++;
            PlayerPrefs.SetInt("Speed1", SpeedCount1);
            // Counts 1 to 10 send both a first-time and a retention event; 15, 20, 25, 30, 40 and
            // 50 send retention only; any other count falls to default and sends nothing.
            switch (SpeedCount1)
            {
                case 1:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("speed1_play1");
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed1_play1");
                    PlayerPrefs.SetInt("Speed1", SpeedCount1);
                    break;
                case 2:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("speed1_play2");
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed1_play2");
                    PlayerPrefs.SetInt("Speed1", SpeedCount1);
                    break;
                case 3:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("speed1_play3");
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed1_play3");
                    PlayerPrefs.SetInt("Speed1", SpeedCount1);
                    break;
                case 4:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("speed1_play4");
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed1_play4");
                    PlayerPrefs.SetInt("Speed1", SpeedCount1);
                    break;
                case 5:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("speed1_play5");
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed1_play5");
                    PlayerPrefs.SetInt("Speed1", SpeedCount1);
                    break;
                case 6:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("speed1_play6");
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed1_play6");
                    PlayerPrefs.SetInt("Speed1", SpeedCount1);
                    break;
                case 7:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("speed1_play7");
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed1_play7");
                    PlayerPrefs.SetInt("Speed1", SpeedCount1);
                    break;
                case 8:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("speed1_play8");
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed1_play8");
                    PlayerPrefs.SetInt("Speed1", SpeedCount1);
                    break;
                case 9:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("speed1_play9");
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed1_play9");
                    PlayerPrefs.SetInt("Speed1", SpeedCount1);
                    break;
                case 10:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("speed1_play10_over");
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed1_play10");
                    PlayerPrefs.SetInt("Speed1", SpeedCount1);
                    break;
                case 15:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed1_play15");
                    PlayerPrefs.SetInt("Speed1", SpeedCount1);
                    break;
                case 20:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed1_play20");
                    PlayerPrefs.SetInt("Speed1", SpeedCount1);
                    break;
                case 25:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed1_play25");
                    PlayerPrefs.SetInt("Speed1", SpeedCount1);
                    break;
                case 30:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed1_play30");
                    PlayerPrefs.SetInt("Speed1", SpeedCount1);
                    break;
                case 40:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed1_play40");
                    PlayerPrefs.SetInt("Speed1", SpeedCount1);
                    break;
                case 50:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed1_play50_over");
                    PlayerPrefs.SetInt("Speed1", SpeedCount1);
                    break;
                default:
                    break;
            }
        }

        // Same milestone tracking for the 1.3 start speed, kept in its own "Speed2" key so the two
        // modes count separately.
        if (SpeedCount2 <= 50 && toggleScrips.startspeed == 1.3f)
        {
            SpeedCount2++;
            PlayerPrefs.SetInt("Speed2", SpeedCount2);
            switch (SpeedCount2)
            {
                case 1:
                    /*firstTimeExperience - 첫게임리텐션, retention - 첫게임리텐션*/
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("speed2_play1");
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed2_play1");
                    PlayerPrefs.SetInt("Speed2", SpeedCount2);
                    break;
                case 2:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("speed2_play2");
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed2_play2");
                    PlayerPrefs.SetInt("Speed2", SpeedCount2);
                    break;
                case 3:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("speed2_play3");
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed2_play3");
                    PlayerPrefs.SetInt("Speed2", SpeedCount2);
                    break;
                case 4:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("speed2_play4");
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed2_play4");
                    PlayerPrefs.SetInt("Speed2", SpeedCount2);
                    break;
                case 5:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("speed2_play5");
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed2_play5");
                    PlayerPrefs.SetInt("Speed2", SpeedCount2);
                    break;
                case 6:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("speed2_play6");
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed2_play6");
                    PlayerPrefs.SetInt("Speed2", SpeedCount2);
                    break;
                case 7:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("speed2_play7");
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed2_play7");
                    PlayerPrefs.SetInt("Speed2", SpeedCount2);
                    break;
                case 8:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("speed2_play8");
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed2_play8");
                    PlayerPrefs.SetInt("Speed2", SpeedCount2);
                    break;
                case 9:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("speed2_play9");
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed2_play9");
                    PlayerPrefs.SetInt("Speed2", SpeedCount2);
                    break;
                case 10:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("speed2_play10_over");
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed2_play10");
                    PlayerPrefs.SetInt("Speed2", SpeedCount2);
                    break;
                case 15:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed2_play15");
                    PlayerPrefs.SetInt("Speed2", SpeedCount2);
                    break;
                case 20:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed2_play20");
                    PlayerPrefs.SetInt("Speed2", SpeedCount2);
                    break;
                case 25:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed2_play25");
                    PlayerPrefs.SetInt("Speed2", SpeedCount2);
                    break;
                case 30:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed2_play30");
                    PlayerPrefs.SetInt("Speed2", SpeedCount2);
                    break;
                case 40:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed2_play40");
                    PlayerPrefs.SetInt("Speed2", SpeedCount2);
                    break;
                case 50:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("speed2_play50_over");
                    PlayerPrefs.SetInt("Speed2", SpeedCount2);
                    break;
                default:
                    break;
            }
        }

        // "Gameplay" works as a small state machine. Calls with stored values 0, 1, 2, 3, 4 and 5
        // lead to: "start" event then 1, "Play1" then 2, plain counting through 3, 4 and 5, and on
        // the sixth call "Play5" then 6. From 6 on no branch matches and nothing is sent again.
        if (Playcount == 0)
        {
            RequestEventComplete("start");
            RequestEventReward("start");
            PlayerPrefs.SetInt("Gameplay", 1);
        }
        else if (Playcount == 1)
        {///////////////이벤트////보상전송부/////////////////////
            RequestEventComplete("Play1");
            RequestEventReward("Play1");
            PlayerPrefs.SetInt("Gameplay", 2);
        }
        else if (Playcount < 5)
        {
            Playcount++;
            PlayerPrefs.SetInt("Gameplay", Playcount);
        }
        else if (Playcount == 5)
        {
            RequestEventComplete("Play5");
            RequestEventReward("Play5");
            PlayerPrefs.SetInt("Gameplay", 6);
        }
        // Tells GameManager to play the start-button sound.
        GameManager.startbuttonclicksound = true;
        // Arms the level timer, which Update starts once the loaded scene reports build index 2.
        timestart = 1;
        System.GC.Collect();
        // The scene is loaded by name while Update checks build index 2, so "ver 0.0.0" must sit
        // at index 2 in the build settings for the level timer to start.
        SceneManager.LoadScene("ver 0.0.0");
        
    }

    public void MenuScene()
    {
        GameManager.buttonclicksound = true;
        // Time.timeScale is global and persists across scene loads, so it is restored here in case
        // the menu is reached from a paused game.
        Time.timeScale = 1;
        SceneManager.LoadScene("main sence");
    }

    public void ExitButton()
    {
        // Resets the static level before quitting; Application.Quit has no effect inside the
        // editor.
        level = 0;
        Application.Quit();
    }

    public void PuaseButton()
    {
        // Panels are looked up again on each press, so this works even if Update never cached
        // them.
        normalPanel = GameObject.Find("Canvas").transform.Find("normalUI").gameObject;
        pausePanel = GameObject.Find("Canvas").transform.Find("pauseUI").gameObject;
        GameManager.buttonclicksound = true;
        // A time scale of 0 freezes scaled-time updates and also suspends the LevelUP repetition,
        // so the level does not rise while paused.
        Time.timeScale = 0;
        pausePanel.SetActive(true);
        normalPanel.SetActive(false);
        puase = true;
    }

    public void ContnueButton()
    {
        normalPanel = GameObject.Find("Canvas").transform.Find("normalUI").gameObject;
        pausePanel = GameObject.Find("Canvas").transform.Find("pauseUI").gameObject;
        GameManager.buttonclicksound = true;
        // Restores normal time, which lets LevelUP and movement resume from where they stopped.
        Time.timeScale = 1;
        pausePanel.SetActive(false);
        normalPanel.SetActive(true);
        puase = false;
    }

    /// <summary>
    /// Restarts the game scene with the level timer re-armed and panels to be found again. The
    /// starting level depends on the start speed: 0 for speed 1 and 4 for any other value.
    /// </summary>
    public void RetryButton()
    {
        FinshScore.moneyGet = true;
        timestart = 1;
        // Makes the next Update in scene index 2 refresh the cached panel references.
        buttonmode = true;
        // Needed because retry can be pressed from a paused or stopped state.
        Time.timeScale = 1;
        if(toggleScrips.startspeed == 1)
        {
            level = 0;
        }
        else
        {
            level = 4;
        }
        
        GameManager.startbuttonclicksound = true;
         System.GC.Collect();
        SceneManager.LoadScene("ver 0.0.0");
        // SceneManager.LoadScene completes on the next frame, so this assignment still runs before
        // the scene changes.
        GameManager.soundmove = true;
    }
    public void GameoverMainMenuBtn()
    {
        FinshScore.moneyGet = true;
        GameManager.buttonclicksound = true;
        // Restores the global time scale before the menu loads.
        Time.timeScale = 1;
        SceneManager.LoadScene("main sence");
    }
    public void SetUpButton()
    {
        GameManager.buttonclicksound = true;
        SceneManager.LoadScene("SetUp");
    }

    public void ShopButton()
    {
        GameManager.buttonclicksound = true;
        SceneManager.LoadScene("Shop");
    }

    /// <summary>
    /// Deducts 100 from the stored "money" on every press, before the gacha scene loads.
    /// </summary>
    public void PlayerGaCaButton()
    {
        GameManager.buttonclicksound = true;
        int money = PlayerPrefs.GetInt("money");
        money = money - 100;
        PlayerPrefs.SetInt("money", money);
        SceneManager.LoadScene("PlayerGaCa");
    }
    /// <summary>
    /// Reached only through InvokeRepeating, which refers to it by the string "LevelUP", so
    /// renaming the method would silently stop level increases.
    /// </summary>
    void LevelUP()
    {
        level++;
    }
    
    public void RequestEventComplete(string eventKey)
    {
        // Reports completion of the given event key to the event manager, together with a fixed
        // sign-key string.
        granmonster.EventManager.EventComplete("YOUR_GRANMONSTER_SIGN_KEY", eventKey);
    }
    public void RequestEventReward(string eventKey)
    {
        // Claims the reward for the given event key with the same sign-key string; GameScene
        // always calls this right after the completion call.
        granmonster.EventManager.EventReward("YOUR_GRANMONSTER_SIGN_KEY", eventKey);
    }

}
