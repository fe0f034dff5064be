using UnityEngine;

public class GameBi_Title : MonoBehaviour
{
    /// <summary>
    /// True until Gamestart has made the game manager; it stays false for the rest of the run.
    /// </summary>
    public static bool first = true;

    void Awake()
    {
        IGAWBootstrap.Setup();
    }
}
