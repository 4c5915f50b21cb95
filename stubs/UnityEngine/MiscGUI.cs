// Stand-in for Unity's immediate-mode GUI (GUI, GUISkin, GUIStyle): draws nothing; controls hand back the value they were given.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIStyle
    {
        public int fontSize;
    }

    public class GUISkin
    {
        readonly Dictionary<string, GUIStyle> m_Styles = new Dictionary<string, GUIStyle>();

        public GUIStyle GetStyle(string styleName)
        {
            GUIStyle s;
            if (!m_Styles.TryGetValue(styleName, out s)) m_Styles[styleName] = s = new GUIStyle();
            return s;
        }
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);

        public static Color color = Color.white;
        public static GUISkin skin = new GUISkin();

        /// <summary>
        /// No click is ever reported, so code behind a button never runs; Unity returns true when
        /// the button is clicked.
        /// </summary>
        public static bool Button(Rect position, string text) { return false; }
        public static void Label(Rect position, string text) { }
        public static void Box(Rect position, string text) { }
        public static bool Toggle(Rect position, bool value, string text) { return value; }
        public static string TextField(Rect position, string text) { return text; }
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) { return value; }
        public static float VerticalScrollbar(Rect position, float value, float size, float topValue, float bottomValue) { return value; }
        public static int Toolbar(Rect position, int selected, string[] texts) { return selected; }
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) { return clientRect; }
    }
}
