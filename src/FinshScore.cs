using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On the PlayerDie panel: the first time it shows in a run, the score is paid as coins.
/// </summary>
public class FinshScore : MonoBehaviour
{
    public static bool moneyGet = true;

    void OnEnable()
    {
        if (moneyGet)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + score.score1);
            moneyGet = false;
        }
        GetComponent<Text>().text = score.score1.ToString();
    }
}
