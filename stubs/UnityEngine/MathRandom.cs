// Stand-in for Unity's Random: one seeded generator; int Range excludes max, float Range includes it.
namespace UnityEngine
{
    public static class Random
    {
        static int s_Seed = System.Environment.TickCount;
        static System.Random s_Rng = new System.Random(s_Seed);

        public static int seed
        {
            get { return s_Seed; }
            set { s_Seed = value; s_Rng = new System.Random(value); }
        }

        public static float value { get { return (float)s_Rng.NextDouble(); } }

        public static int Range(int min, int max) { return max > min ? s_Rng.Next(min, max) : min; }
        public static float Range(float min, float max) { return min + (max - min) * (float)s_Rng.NextDouble(); }
    }
}
