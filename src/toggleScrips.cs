using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The fast-start toggle on the main menu and the sound toggle on the SetUp screen.
/// </summary>
public class toggleScrips : MonoBehaviour
{
    public static float startspeed = 1;

    public Toggle speedToggle;
    public Toggle soundToggle;

    void Start()
    {
        if (speedToggle != null)
        {
            speedToggle.isOn = startspeed == 1.3f;
        }
        if (soundToggle != null)
        {
            soundToggle.isOn = PlayerPrefs.GetInt("startSOUND") == 1;
        }
    }

    public void SpeedToggle(bool isOn)
    {
        startspeed = isOn ? 1.3f : 1;
    }

    public void SoundToggle(bool isOn)
    {
        PlayerPrefs.SetInt("startSOUND", isOn ? 1 : 0);
    }
}
