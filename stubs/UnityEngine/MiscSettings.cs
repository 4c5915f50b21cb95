// Stand-in for Unity's scene-wide settings and editor helpers (RenderSettings, QualitySettings, Gizmos, Caching, RuntimePlatform):
// values are kept, nothing is drawn.
namespace UnityEngine
{
    public enum RuntimePlatform { WindowsPlayer = 2, IPhonePlayer = 8, Android = 11 }

    public static class RenderSettings
    {
        public static bool fog;
        public static Color fogColor = Color.gray;
        public static float fogDensity;
        public static float fogStartDistance;
        public static float fogEndDistance = 300f;
        public static Color ambientLight = Color.gray;
        public static Material skybox;
    }

    public static class QualitySettings
    {
        static int s_Level = 3;

        public static int GetQualityLevel() { return s_Level; }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { s_Level = index; }
    }

    public static class Gizmos
    {
        public static Color color = Color.white;
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }

    public static class Caching
    {
        /// <summary>
        /// Always reports success and clears nothing; Unity returns false when the cache is in use.
        /// </summary>
        public static bool CleanCache() { return true; }
    }
}
