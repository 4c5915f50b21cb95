// Stand-in for UnityEngine.Application: paths into the checkout, the platform, Quit and scene loading (layouts in Resources/Scenes/).
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        static string s_Root;

        // The checkout: $GAME_ROOT, or the first folder holding Assembly-CSharp.csproj above the
        // current directory or above the program's own folder.
        internal static string RootPath
        {
            get
            {
                if (s_Root != null) return s_Root;
                string env = Environment.GetEnvironmentVariable("GAME_ROOT");
                if (!string.IsNullOrEmpty(env)) return s_Root = Path.GetFullPath(env);
                foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                {
                    for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                        if (File.Exists(Path.Combine(d.FullName, "Assembly-CSharp.csproj"))) return s_Root = d.FullName;
                }
                return s_Root = Directory.GetCurrentDirectory();
            }
        }

        public static string dataPath { get { return RootPath.Replace('\\', '/'); } }
        public static string streamingAssetsPath { get { return dataPath + "/StreamingAssets"; } }
        public static string persistentDataPath
        {
            get
            {
                // the device's own storage: $GAME_PERSISTENT (a fresh one per test run), else Persistent/ in the checkout
                string p = Environment.GetEnvironmentVariable("GAME_PERSISTENT") ?? dataPath + "/Persistent";
                Directory.CreateDirectory(p);
                return p;
            }
        }

        public static RuntimePlatform platform { get { return RuntimePlatform.WindowsPlayer; } }
        public static int targetFrameRate { get; set; } = -1;

        public static void Quit() { Host.QuitRequested = true; }

        // A scene is a layout in Resources/Scenes/<name>.prefab whose top line only holds the scene's root objects:
        // loading one adds a copy of each (at once); a scene with no layout adds nothing.
        public static AsyncOperation LoadLevelAdditiveAsync(string levelName)
        {
            GameObject layout = Resources.Load("Scenes/" + levelName) as GameObject;
            if (layout != null)
            {
                GameObject holder = (GameObject)Object.Instantiate(layout);
                while (holder.transform.childCount > 0) holder.transform.GetChild(0).parent = null;
                Object.DestroyImmediate(holder);
            }
            return new AsyncOperation();
        }
    }
}
