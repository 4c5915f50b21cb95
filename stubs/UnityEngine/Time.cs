// Stand-in for UnityEngine.Time: the clock that Host.RunFrame advances (game time and unscaled time).
namespace UnityEngine
{
    public static class Time
    {
        static float s_TimeScale = 1f;

        public static float time { get; private set; }
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale
        {
            get { return s_TimeScale; }
            set { s_TimeScale = value < 0f ? 0f : value; }
        }

        internal static int frameCount { get; private set; }
        internal static float fixedTime { get; set; }

        internal static void Advance(float seconds)
        {
            frameCount++;
            unscaledDeltaTime = seconds;
            // In this stub real time moves only by each Advance's seconds, unlike Unity, where it
            // follows the wall clock.
            realtimeSinceStartup += seconds;
            deltaTime = seconds * s_TimeScale;
            time += deltaTime;
        }
    }
}
