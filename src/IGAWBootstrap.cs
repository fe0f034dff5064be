/*
 * Keeps one plugin object alive across scenes. The plugin is initialized in Awake, and its session
 * is started or ended on start, pause, resume and quit.
 */
using UnityEngine;


using IgaworksUnityAOS;

public class IGAWBootstrap : MonoBehaviour
{
    public static void Setup()
    {
        GameObject instance = GameObject.Find("IGAWPlugin");
        // The lookup by name stops Setup from creating a second instance.
        if (instance == null) {
            var obj = new GameObject("IGAWPlugin");
            
            obj.AddComponent<IGAWBootstrap>();
            GameObject.DontDestroyOnLoad(obj);	
        }
    }
    
    void Awake()
    {
    	IgaworksUnityPluginAOS.InitPlugin();
    }
    
    void Start()
    {
        IgaworksUnityPluginAOS.Common.startSession();
    }
    
    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
            IgaworksUnityPluginAOS.Common.endSession();
        else
            IgaworksUnityPluginAOS.Common.startSession();
    }
    
    void OnApplicationQuit()
    {
        IgaworksUnityPluginAOS.Common.endSession();
    }
}
