// Stand-in for the IGAWorks Adbrix analytics plug-in: each call is kept, in order, in Calls and
// written through Debug.Log, e.g. "adbrix retention speed1_play1".
using System.Collections.Generic;
using UnityEngine;

namespace IgaworksUnityAOS
{
    public static class IgaworksUnityPluginAOS
    {
        public static readonly List<string> Calls = new List<string>();

        static void Record(string call)
        {
            Calls.Add(call);
            Debug.Log("adbrix " + call);
        }

        public static void InitPlugin() { Record("InitPlugin"); }

        public static class Common
        {
            public static void startSession() { Record("startSession"); }

            public static void endSession() { Record("endSession"); }
        }

        public static class Adbrix
        {
            public static void firstTimeExperience(string activityName) { Record("firstTimeExperience " + activityName); }

            public static void retention(string activityName) { Record("retention " + activityName); }
        }
    }
}
