// Stand-in for Unity's Input, Touch, TouchPhase and KeyCode: the host feeds no raw input, so nothing is ever pressed.
namespace UnityEngine
{
    public enum TouchPhase { Began = 0, Moved = 1, Ended = 3, Canceled = 4 }

    public enum KeyCode { Escape = 27 }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        static readonly Touch[] s_NoTouches = new Touch[0];

        public static Vector3 mousePosition { get { return Vector3.zero; } }
        public static int touchCount { get { return 0; } }
        public static Touch[] touches { get { return s_NoTouches; } }

        public static Touch GetTouch(int index) { return new Touch(); }
        public static bool GetMouseButton(int button) { return false; }
        public static bool GetMouseButtonDown(int button) { return false; }
        public static bool GetMouseButtonUp(int button) { return false; }
        public static bool GetKeyDown(KeyCode key) { return false; }
        public static float GetAxis(string axisName) { return 0f; }
    }
}
