using UnityEngine;

/// <summary>
/// Made once by Gamestart and kept across scene loads. Other scripts raise a sound flag; the next
/// frame clears it and plays its clip, when sound is on.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static bool buttonclicksound;
    public static bool startbuttonclicksound;
    public static bool Enemyhitsound;
    public static bool Enemydiesound;
    public static bool soundmove;

    public AudioClip buttonclick;
    public AudioClip startbuttonclick;
    public AudioClip Enemyhit;
    public AudioClip Enemydie;

    AudioSource managerAudio;

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        managerAudio = gameObject.AddComponent<AudioSource>();
    }

    void Update()
    {
        PlayRaised(ref buttonclicksound, buttonclick);
        PlayRaised(ref startbuttonclicksound, startbuttonclick);
        PlayRaised(ref Enemyhitsound, Enemyhit);
        PlayRaised(ref Enemydiesound, Enemydie);
    }

    void PlayRaised(ref bool raised, AudioClip clip)
    {
        if (!raised)
        {
            return;
        }
        raised = false;
        if (PlayerPrefs.GetInt("startSOUND") == 1)
        {
            managerAudio.clip = clip;
            managerAudio.Play();
        }
    }
}
