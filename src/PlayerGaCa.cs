/*
 * Runs a one-shot prize reel. Start bumps a visit counter kept in PlayerPrefs and sends plugin
 * retention calls at chosen counts. It then hides every child of roll whose PlayerPrefs key is
 * already 1, and lays out the rest in random order 300 units apart. Update slides roll along
 * rollCurve until the item placed last stands at the parent's origin. It then stores that item's
 * key as 1 or adds coins, spawns the particle effect and calls OkBtnActive, which shows the OK
 * button and banner and swaps the looping music for the result sound. giftname, indexNum and GaCas
 * are set in Start and only read in Update.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class PlayerGaCa : MonoBehaviour {


    /// <summary>
    /// Spacing between neighbouring items, also the reel's starting x and the unit of its end
    /// point; with 4 items they sit at x 0, 300, 600 and 900 inside roll.
    /// </summary>
    const float ROLL_OFFSET = 300f;

    /// <summary>
    /// Parent whose children are the items; child order fixes which PlayerPrefs key each child is
    /// checked against in Start.
    /// </summary>
    public Transform roll;
    /// <summary>
    /// Maps transition to the blend passed to Vector2.Lerp in Update, which clamps it to 0..1, so
    /// the curve shapes the reel's speed over the spin.
    /// </summary>
    public AnimationCurve rollCurve;
    /// <summary>
    /// Every child of roll, hidden or not, in hierarchy order.
    /// </summary>
    Transform[] rolls;
    /// <summary>
    /// Spin progress; it grows from 0 and the spin ends on the frame it first passes 1.
    /// </summary>
    float transition;

    /// <summary>
    /// Name of the item placed last by the shuffle in Start, which is the item the reel stops on;
    /// Update matches it against the PlayerPrefs keys.
    /// </summary>
    public string giftname;
    /// <summary>
    /// Running x position given to each placed item; it grows by ROLL_OFFSET per item.
    /// </summary>
    float offset;
    /// <summary>
    /// True only while the reel moves: Start sets it when at least one item is eligible and Update
    /// clears it when the spin ends.
    /// </summary>
    public bool isRolling;
    /// <summary>
    /// Per-child scratch flag in Start; true means that child's key is not yet 1.
    /// </summary>
    bool GetObj;
    /// <summary>
    /// Set true when nothing is eligible or when the landed name has no case in Update; nothing in
    /// this class reads it.
    /// </summary>
    public bool texting;
    int index;
    /// <summary>
    /// Count of eligible items, and so the length of GaCas.
    /// </summary>
    int indexNum;
    /// <summary>
    /// Eligible items only, in the same order as unownedList, so GaCas[k] is rolls[unownedList[k]].
    /// </summary>
    Transform[] GaCas;
    int a;


    public Button OkBtn; 
    public Image cong;
    public ParticleSystem gacaEffect;
    /// <summary>
    /// Added in Start; it first plays the looping music and is later reused for the result sound.
    /// </summary>
    AudioSource GacaAudio;
    public AudioClip GaCabgm;
    public AudioClip GaCasound;
    /// <summary>
    /// Set in Start so that OkBtnActive plays the result sound at most once per Start.
    /// </summary>
    bool resultSoundPending;

    void Start () {
        GacaAudio = gameObject.AddComponent<AudioSource>();
        GacaAudio.clip = GaCabgm;
        GacaAudio.loop = true;
        resultSoundPending = true;
        // Music starts only when startSOUND is exactly 1; a missing key reads as 0, so the scene
        // stays silent.
        if (PlayerPrefs.GetInt("startSOUND") == 1)
        {
            GacaAudio.Play();
        }
        // A missing Gaca key reads as 0. Counts that have no case, 0 included, send nothing but
        // still advance the counter.
        int visitCount = PlayerPrefs.GetInt("Gaca");

        // The counter stops once it passes 48: a stored 48 sends its call and saves 49, and 49
        // fails this test on every later Start.
        if (visitCount <= 48)
        {
            switch (visitCount)
            {
                case 1:
                    // Only count 1 also sends firstTimeExperience. A fresh key reads 0 and is
                    // saved as 1, so this case runs on the second Start, not the first.
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("shop_object1");
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("shop_object1");
                    break;
                case 2:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("shop_object2");
                    break;
                case 3:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("shop_object3");
                    break;
                case 4:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("shop_object4");
                    break;
                case 5:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("shop_object5");
                    break;
                case 6:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("shop_object6");
                    break;
                case 7:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("shop_object7");
                    break;
                case 8:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("shop_object8");
                    break;
                case 9:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("shop_object9");
                    break;
                case 10:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("shop_object10");
                    break;
                case 15:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("shop_object15");
                    break;
                case 20:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("shop_object20");
                    break;
                case 25:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("shop_object25");
                    break;
                case 30:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("shop_object30");
                    break;
                case 40:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("shop_object40");
                    break;
                case 48:
                    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("shop_object48");
                    break;
            }
            // The increment is saved after the switch, so the switch sees the value stored by the
            // previous Start.
            visitCount += 1;
            PlayerPrefs.SetInt("Gaca", visitCount);
        }
        texting = false;
        a = 0;
        // The array keeps each child's hierarchy index, which the key checks below use to pick the
        // key for that child.
        rolls = new Transform[roll.childCount];
        for (int i = 0; i < roll.childCount; i++)
        {
            rolls[i] = roll.GetChild(i);
        }
        transition = 0f;
        offset = 0f;
        isRolling = false;

        GetObj = true;
        List<int> unownedList = new List<int>();
        // Each child index maps to one key: 0 to 30 to Player1 through Player31, and 31 to 47 to
        // Bullet1 through Bullet17. Children at index 48 or above match no check and always stay
        // eligible. For example, i = 33 is tested against Bullet3.
        for (int i = 0; i < rolls.Length; i++)
        {
            // Reset for every child, otherwise a false left by the previous index would carry over
            // to this one.
            GetObj = true;
            if (PlayerPrefs.GetInt("Player1") == 1 && i == 0)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player2") == 1 && i == 1)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player3") == 1 && i == 2)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player4") == 1 && i == 3)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player5") == 1 && i == 4)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player6") == 1 && i == 5)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player7") == 1 && i == 6)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player8") == 1 && i == 7)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player9") == 1 && i == 8)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player10") == 1 && i == 9)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player11") == 1 && i == 10)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player12") == 1 && i == 11)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player13") == 1 && i == 12)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player14") == 1 && i == 13)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player15") == 1 && i == 14)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player16") == 1 && i == 15)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player17") == 1 && i == 16)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player18") == 1 && i == 17)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player19") == 1 && i == 18)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player20") == 1 && i == 19)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player21") == 1 && i == 20)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player22") == 1 && i == 21)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player23") == 1 && i == 22)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player24") == 1 && i == 23)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player25") == 1 && i == 24)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player26") == 1 && i == 25)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player27") == 1 && i == 26)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player28") == 1 && i == 27)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player29") == 1 && i == 28)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player30") == 1 && i == 29)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Player31") == 1 && i == 30)
            {
                GetObj = false;
            }

            
            if (PlayerPrefs.GetInt("Bullet1") == 1 && i == 31)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Bullet2") == 1 && i == 32)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Bullet3") == 1 && i == 33)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Bullet4") == 1 && i == 34)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Bullet5") == 1 && i == 35)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Bullet6") == 1 && i == 36)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Bullet7") == 1 && i == 37)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Bullet8") == 1 && i == 38)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Bullet9") == 1 && i == 39)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Bullet10") == 1 && i == 40)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Bullet11") == 1 && i == 41)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Bullet12") == 1 && i == 42)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Bullet13") == 1 && i == 43)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Bullet14") == 1 && i == 44)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Bullet15") == 1 && i == 45)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Bullet16") == 1 && i == 46)
            {
                GetObj = false;
            }
            if (PlayerPrefs.GetInt("Bullet17") == 1 && i == 47)
            {
                GetObj = false;
            }

            // An owned child is deactivated but stays in rolls; only eligible indices go on to the
            // reel.
            if (GetObj)
            {
                unownedList.Add(i);
            }
            else
            {
                roll.GetChild(i).gameObject.SetActive(false);
            }
        }
        indexNum = unownedList.Count;
        GaCas = new Transform[indexNum];
        // Example: if only children 2, 5 and 40 are unowned, GaCas becomes rolls[2], rolls[5],
        // rolls[40] and indexNum is 3.
        for (int i = 0; i < indexNum; i++)
        {
            GaCas[i] = rolls[unownedList[i]];
        }

        // With nothing eligible the reel never spins, so Update does nothing and OkBtnActive is
        // never called. The OK button appears at once, the banner stays hidden and the music keeps
        // looping.
        if (unownedList.Count > 0)
        {
            isRolling = true;
        }
        else
        {
            OkBtn.gameObject.SetActive(true);
            texting = true;
        }

        // Holds every GaCas index not yet placed; picking from it and removing the pick gives a
        // random order with no repeats. With indexNum 0 both loops are skipped and giftname keeps
        // its Inspector value.
        List<int> unplacedList = new List<int>();
        for (int i = 0; i < indexNum; i++)
        {
            unplacedList.Add(i);
        }
        for (int i = 0; i < indexNum; i++)
        {
            // Random.Range with int arguments excludes the upper bound, so the pick is always a
            // valid position in the list.
            int select = unplacedList[Random.Range(0, unplacedList.Count)];
            // The values are distinct, so removing by value drops exactly the entry just picked.
            unplacedList.Remove(select);
            // The k-th pick sits at x = 300 * k within roll; picks 0, 1 and 2 land at 0, 300 and
            // 600.
            GaCas[select].transform.localPosition = Vector2.right * offset;
            offset += ROLL_OFFSET;
            // Overwritten on every pass, so it ends as the name of the last pick, the item at x =
            // 300 * (indexNum - 1).
            giftname = GaCas[select].name;
        }
    }

	void Update () {
        
        if (isRolling)
        {
            // End point that cancels the last item's offset. With 3 items the last one sits at 600
            // and roll ends near -600, which puts that item, named by giftname, at the parent's
            // origin.
            Vector2 to = -Vector2.right * ROLL_OFFSET * (indexNum - 1);
            // The reel starts at +300, so on the first frame the item at x 0 shows 300 units to
            // the right. The position is set before transition advances, so each frame shows the
            // progress reached on the previous frame.
            roll.transform.localPosition = Vector2.Lerp(Vector2.right * ROLL_OFFSET, to, rollCurve.Evaluate(transition));

            // indexNum / 8 is integer division, so 48 items give a 6 second spin and 20 items give
            // 2 seconds. Fewer than 8 items spin for 1 second.
            transition += Time.deltaTime / Mathf.Max(1, indexNum / 8);

            // The block below runs only on the frame where transition first passes 1, because it
            // clears isRolling and Update then skips everything.
            if (transition > 1)
            {
                isRolling = false;

                // Each case writes the landed item's own key, the same key Start checks, so that
                // item is hidden and left off the reel on later visits; each case also spawns
                // gacaEffect at the world origin.
                switch (giftname)
                {
                    case "Player1":
                        PlayerPrefs.SetInt("Player1", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player2":
                        PlayerPrefs.SetInt("Player2", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player3":
                        PlayerPrefs.SetInt("Player3", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player4":
                        PlayerPrefs.SetInt("Player4", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player5":
                        PlayerPrefs.SetInt("Player5", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player6":
                        PlayerPrefs.SetInt("Player6", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player7":
                        PlayerPrefs.SetInt("Player7", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player8":
                        PlayerPrefs.SetInt("Player8", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player9":
                        PlayerPrefs.SetInt("Player9", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player10":
                        PlayerPrefs.SetInt("Player10", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player11":
                        PlayerPrefs.SetInt("Player11", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player12":
                        PlayerPrefs.SetInt("Player12", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player13":
                        PlayerPrefs.SetInt("Player13", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player14":
                        PlayerPrefs.SetInt("Player14", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player15":
                        PlayerPrefs.SetInt("Player15", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player16":
                        PlayerPrefs.SetInt("Player16", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player17":
                        PlayerPrefs.SetInt("Player17", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player18":
                        PlayerPrefs.SetInt("Player18", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player19":
                        PlayerPrefs.SetInt("Player19", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player20":
                        PlayerPrefs.SetInt("Player20", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player21":
                        PlayerPrefs.SetInt("Player21", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player22":
                        PlayerPrefs.SetInt("Player22", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player23":
                        PlayerPrefs.SetInt("Player23", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player24":
                        PlayerPrefs.SetInt("Player24", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player25":
                        PlayerPrefs.SetInt("Player25", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player26":
                        PlayerPrefs.SetInt("Player26", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player27":
                        PlayerPrefs.SetInt("Player27", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player28":
                        PlayerPrefs.SetInt("Player28", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player29":
                        PlayerPrefs.SetInt("Player29", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player30":
                        PlayerPrefs.SetInt("Player30", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Player31":
                        PlayerPrefs.SetInt("Player31", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;

                    case "Bullet1":
                        PlayerPrefs.SetInt("Bullet1", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Bullet2":
                        PlayerPrefs.SetInt("Bullet2", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Bullet3":
                        PlayerPrefs.SetInt("Bullet3", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Bullet4":
                        PlayerPrefs.SetInt("Bullet4", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Bullet5":
                        PlayerPrefs.SetInt("Bullet5", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Bullet6":
                        PlayerPrefs.SetInt("Bullet6", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Bullet7":
                        PlayerPrefs.SetInt("Bullet7", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Bullet8":
                        PlayerPrefs.SetInt("Bullet8", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Bullet9":
                        PlayerPrefs.SetInt("Bullet9", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Bullet10":
                        PlayerPrefs.SetInt("Bullet10", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Bullet11":
                        PlayerPrefs.SetInt("Bullet11", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Bullet12":
                        PlayerPrefs.SetInt("Bullet12", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Bullet13":
                        PlayerPrefs.SetInt("Bullet13", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Bullet14":
                        PlayerPrefs.SetInt("Bullet14", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Bullet15":
                        PlayerPrefs.SetInt("Bullet15", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Bullet16":
                        PlayerPrefs.SetInt("Bullet16", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    case "Bullet17":
                        PlayerPrefs.SetInt("Bullet17", 1);
                        instantiate(gacaEffect, new Vector3(0, 0, 0));
                        break;
                    
                    // Reached when the landed item's name has no case. It sets texting and adds
                    // 100 coins, for example 250 becomes 350.
                    default:
                        texting = true;
                        int money = PlayerPrefs.GetInt("money");
                        money = money + 100;
                        PlayerPrefs.SetInt("money", money);
                        break;

                }
                // Called for every outcome, the default case included, so the OK button and banner
                // always follow a finished spin.
                OkBtnActive();
            }

        }

        
    }

    /// <summary>
    /// Runs once, when the reel stops. resultSoundPending limits the result sound to the first
    /// call.
    /// </summary>
    void OkBtnActive()
    {
        // Shows the OK button and banner, then swaps the looping music for the result clip.
        OkBtn.gameObject.SetActive(true);
        cong.gameObject.SetActive(true);
        GacaAudio.Stop();
        // Looping is turned off before the clip swap so the result clip plays once instead of
        // repeating.
        GacaAudio.loop = false;
        GacaAudio.clip = GaCasound;
        // The music has already stopped by this point, so with startSOUND not 1 the scene simply
        // goes silent.
        if (PlayerPrefs.GetInt("startSOUND") == 1 && resultSoundPending)
        {
            GacaAudio.Play();
            resultSoundPending = false;
        }

    }

    /// <summary>
    /// Wrapper over Object.Instantiate with no rotation; the callers in Update ignore the clone it
    /// returns.
    /// </summary>
    ParticleSystem instantiate(ParticleSystem prefab, Vector3 position)
    {
        return Instantiate(prefab, position, Quaternion.identity);
    }

    

}
