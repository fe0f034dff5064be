// Stand-in for the Unity engine: touch input, set by the host (Press, Move, Release), and the
// event system, which never has a pointer over a UI object.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static readonly List<Touch> touches = new List<Touch>();

        public static int touchCount { get { return touches.Count; } }

        public static Touch GetTouch(int index) { return touches[index]; }

        public static void Press(Vector2 position)
        {
            touches.Clear();
            touches.Add(new Touch { position = position, phase = TouchPhase.Began });
        }

        public static void Move(Vector2 position)
        {
            if (touches.Count > 0)
                touches[0] = new Touch { position = position, phase = TouchPhase.Moved };
        }

        public static void Release()
        {
            if (touches.Count > 0)
                touches[0] = new Touch { position = touches[0].position, phase = TouchPhase.Ended };
        }

        // After a frame a finger that began or moved stays still, and one that ended is gone.
        internal static void NextFrame()
        {
            if (touches.Count == 0)
                return;
            if (touches[0].phase == TouchPhase.Ended)
                touches.Clear();
            else
                touches[0] = new Touch { position = touches[0].position, phase = TouchPhase.Stationary };
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current { get; } = new EventSystem();

        public bool IsPointerOverGameObject(int pointerId) { return false; }
    }
}
