// Stand-in for Unity's Input, Touch, TouchPhase and KeyCode: the touches and the mouse are what the host feeds
// (Host.Feed) for the next frame; no key is ever pressed.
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
        static Touch[] s_Touches = new Touch[0];
        static Vector3 s_MousePosition;
        static bool s_Held;       // mouse button 0 held in this frame
        static bool s_WasHeld;    // ... and in the frame before

        public static Vector3 mousePosition { get { return s_MousePosition; } }
        public static int touchCount { get { return s_Touches.Length; } }
        public static Touch[] touches { get { return (Touch[])s_Touches.Clone(); } }

        public static Touch GetTouch(int index) { return s_Touches[index]; }
        public static bool GetMouseButton(int button) { return button == 0 && s_Held; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && s_Held && !s_WasHeld; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && !s_Held && s_WasHeld; }
        public static bool GetKeyDown(KeyCode key) { return false; }
        public static float GetAxis(string axisName) { return 0f; }

        // One finger at a screen point in the given phase, and the mouse there with button 0 held until the touch ends.
        internal static void Feed(Vector2 point, TouchPhase phase)
        {
            Touch t = new Touch();
            t.position = point;
            t.phase = phase;
            s_Touches = new Touch[] { t };
            s_MousePosition = new Vector3(point.x, point.y, 0f);
            s_Held = phase != TouchPhase.Ended && phase != TouchPhase.Canceled;
        }

        // After each frame: a fed touch lasts one frame; the mouse stays where it is, as it is.
        internal static void EndFrame()
        {
            s_Touches = new Touch[0];
            s_WasHeld = s_Held;
        }
    }
}
