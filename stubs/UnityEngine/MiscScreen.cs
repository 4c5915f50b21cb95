// Stand-in for Unity's Screen and Resolution: the host's screen has one fixed size, 1280x720.
namespace UnityEngine
{
    public struct Resolution
    {
        public int width;
        public int height;
    }

    public static class Screen
    {
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }

        public static Resolution currentResolution
        {
            get { Resolution r = new Resolution(); r.width = width; r.height = height; return r; }
        }

        // the window cannot be resized: the size stays as it is
        public static void SetResolution(int width, int height, bool fullscreen) { }
    }
}
