using UnityEngine;

/// <summary>
/// Picks and enables obstacle patterns from three difficulty groups each time a patten3 trigger is
/// reached.
/// </summary>
public class MapAddScripts : MonoBehaviour
{
    public GameObject scoreText;

    public Transform Map_1;
    public Transform Map_2;
    public Transform Map_3;

    public int mapLevel;
    public int pattenNum;

    Transform[] Maps_1;
    Transform[] Maps_2;
    Transform[] Maps_3;

    public Transform Player;

    Transform[] Players;
    int lastPattenNum;

    void Start()
    {
        scoreText = GameObject.Find("score_text");
        Players = new Transform[Player.childCount];

        Maps_1 = new Transform[Map_1.childCount];
        Maps_2 = new Transform[Map_2.childCount];
        Maps_3 = new Transform[Map_3.childCount];

        for (int i = 0; i < Player.childCount; i++)
        {
            Players[i] = Player.GetChild(i);
        }
        for (int i = 0; i < Map_1.childCount; i++)
        {
            Maps_1[i] = Map_1.GetChild(i);
        }
        for (int i = 0; i < Map_2.childCount; i++)
        {
            Maps_2[i] = Map_2.GetChild(i);
        }
        for (int i = 0; i < Map_3.childCount; i++)
        {
            Maps_3[i] = Map_3.GetChild(i);
        }

        // PlayerPrefs "PlayerSet" counts from 1, so the child index is one less; a missing key
        // flies ship 1.
        Instantiate(Players[PlayerPrefs.GetInt("PlayerSet", 1)-1], new Vector3(0, -3.3f, 0), Quaternion.identity);
    }

    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag.Equals("patten3"))
        { 
            scoreText.SendMessage("scoreUp");
            // mapLevel runs from 1 to 100. With level 2 the bounds are 16 and 46: values under 16
            // pick group 1, 16 to 45 pick group 2, and the rest pick group 3.
            mapLevel = Random.Range(0, 100) + 1;

            if (mapLevel < 10 + ButtonScript.level * 3)
            {
                pattenNum = Random.Range(0, Map_1.childCount);
                // A repeat of the last pattern gets one redraw only, which may land on the same
                // pattern again; lastPattenNum is shared by all three groups.
                if (lastPattenNum == pattenNum)
                {
                    pattenNum = Random.Range(0, Map_1.childCount);
                }
                else
                    lastPattenNum = pattenNum;
                Maps_1[pattenNum].gameObject.SetActive(true);
            }
            else if (10 + ButtonScript.level * 3 <= mapLevel && mapLevel < 40 + ButtonScript.level * 3)
            {
                pattenNum = Random.Range(0, Map_2.childCount);
                if (lastPattenNum == pattenNum)
                {
                    pattenNum = Random.Range(0, Map_2.childCount);
                }
                else
                    lastPattenNum = pattenNum;
                Maps_2[pattenNum].gameObject.SetActive(true);
            }
            else
            {
                pattenNum = Random.Range(0, Map_3.childCount);
                if (lastPattenNum == pattenNum)
                {
                    pattenNum = Random.Range(0, Map_3.childCount);
                }
                else
                    lastPattenNum = pattenNum;
                Maps_3[pattenNum].gameObject.SetActive(true);
            }
        }
    }
}
