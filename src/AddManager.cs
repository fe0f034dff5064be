using UnityEngine;

public class AddManager : MonoBehaviour
{
    public static bool PlayerRespawn;
    public static float GameOverAddtimer;
    public static int gameplay;

    /// <summary>
    /// The respawn button on the PlayerDie panel; PlayerScripts puts the ship back.
    /// </summary>
    public void RespwanButton()
    {
        PlayerRespawn = true;
    }
}
