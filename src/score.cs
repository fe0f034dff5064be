using UnityEngine;
using UnityEngine.UI;

public class score : MonoBehaviour
{
    public static int score1;

    void Start()
    {
        score1 = 0;
    }

    /// <summary>
    /// Sent by MapAddScripts for each patten3 marker.
    /// </summary>
    void scoreUp()
    {
        score1++;
        GetComponent<Text>().text = score1.ToString();
    }
}
