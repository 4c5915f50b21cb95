// The host: does the Unity player's part. It builds the first scene (FirstScene.cs), runs frames, and takes
// commands from standard input:
//   wait SECONDS | click PATH | type PATH TEXT | show [PATH] | quit        (PATH: a scene path "Root/Child/...";
//                                                    "Name#N" takes the N-th, from 1, of same-named children)
//   tap PATH | tap X Y     a widget (under a UI root) is clicked as by click; a scene object, or a screen point
//                          (pixels, origin bottom-left), is touched: a one-finger touch and mouse button 0 at its
//                          screen point through Camera.main, down in one frame and up in the next
//   drag FROM -> TO        FROM and TO each a PATH or X Y: touch down at FROM, moved over a few frames, up at TO
//                          (a widget at FROM, under a UI root, is the one pressed, as a tap on it would press it)
// A click or tap on an object whose colliders are all disabled is refused (the game refuses clicks so).
//   dotnet run --project player
// The gateway's address comes from Resources/Settings/platform.txt (127.0.0.1:8080), or GAME_GATEWAY_URL;
// the game's log goes to standard output.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

static class Program
{
    const float Frame = 1f / 30f;

    static int Main(string[] args)
    {
        System.Reflection.Assembly.Load("Assembly-CSharp");   // the game's scripts, as the Unity player loads them
        FirstScene.Build();
        string gateway = Environment.GetEnvironmentVariable("GAME_GATEWAY_URL");   // else the settings file's address
        if (!string.IsNullOrEmpty(gateway)) PlatFormManager.s_GatewayURL = gateway;
        Run(Frame);

        string line;
        while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#")) continue;
            string arg = words.Length > 1 ? words[1].Trim() : "";
            Console.WriteLine("> " + line.Trim());
            switch (words[0])
            {
                case "wait":
                    Run(float.Parse(arg, CultureInfo.InvariantCulture));
                    break;
                case "click":
                    Click(arg);
                    Run(Frame);
                    break;
                case "tap":
                    Vector2 point;
                    if (Widget(arg) != null) Click(arg);
                    else if (ScreenPoint(arg, out point)) Touch(point, point, 0);
                    Run(Frame);
                    break;
                case "drag":
                    string[] ends = arg.Split(new[] { "->" }, StringSplitOptions.None);
                    Vector2 from, to;
                    if (ends.Length != 2) Console.WriteLine("drag FROM -> TO");
                    else if (ScreenPoint(ends[0].Trim(), out from) && ScreenPoint(ends[1].Trim(), out to))
                    {
                        GameObject start = Widget(ends[0].Trim());
                        if (start != null) UICamera.hostPressTarget = start;
                        Touch(from, to, 5);
                    }
                    Run(Frame);
                    break;
                case "type":
                    // paths may hold spaces ("UI Root/..."): the path is the longest leading part that names an object
                    int cut = arg.Length;
                    while (cut > 0 && Host.Find(arg.Substring(0, cut)) == null) cut = arg.LastIndexOf(' ', cut - 1);
                    GameObject go = cut > 0 ? Host.Find(arg.Substring(0, cut)) : null;
                    UIInput input = go == null ? null : go.GetComponent<UIInput>();
                    if (input == null) Console.WriteLine("no input at the start of " + arg);
                    else input.value = cut < arg.Length ? arg.Substring(cut + 1) : "";
                    Run(Frame);
                    break;
                case "show":
                    if (arg.Length == 0)
                        foreach (GameObject root in Host.Roots) Show(root.transform, root.name, 0);
                    else if (Host.Find(arg) == null) Console.WriteLine("no object " + arg);
                    else Show(Host.Find(arg).transform, arg, 0);
                    break;
                case "quit":
                    return 0;
                default:
                    Console.WriteLine("commands: wait SECONDS | click PATH | tap PATH | tap X Y | drag FROM -> TO | type PATH TEXT | show [PATH] | quit");
                    break;
            }
        }
        return 0;
    }

    static void Click(string path)
    {
        GameObject go = Host.Find(path);
        if (go == null || !go.activeInHierarchy) Console.WriteLine("no active object " + path);
        else if (!UICamera.HostClick(go)) Console.WriteLine("refused (its collider is disabled): " + path);
    }

    // "X Y": a screen point.
    static bool IsPoint(string arg, out Vector2 point)
    {
        string[] xy = arg.Split(' ');
        float x = 0f, y = 0f;
        bool isPoint = xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x) &&
            float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y);
        point = new Vector2(x, y);
        return isPoint;
    }

    // The object at a path when it is a widget (under a UI root), else null.
    static GameObject Widget(string arg)
    {
        Vector2 point;
        GameObject go = IsPoint(arg, out point) ? null : Host.Find(arg);
        return go != null && NGUITools.FindInParents<UIRoot>(go) != null ? go : null;
    }

    // "X Y", or the screen point of the object at a path: its collider's centre (else its position) seen by its
    // UI root's camera when it lies under one, else by Camera.main.
    static bool ScreenPoint(string arg, out Vector2 point)
    {
        if (IsPoint(arg, out point)) return true;
        GameObject go = Host.Find(arg);
        if (go == null || !go.activeInHierarchy) { Console.WriteLine("no active object " + arg); return false; }
        UIRoot root = NGUITools.FindInParents<UIRoot>(go);
        Camera camera = root != null ? root.GetComponentInChildren<Camera>() : Camera.main;
        if (camera == null) { Console.WriteLine("no camera sees " + arg); return false; }
        BoxCollider box = go.GetComponent<BoxCollider>();
        Vector3 p = camera.WorldToScreenPoint(box != null ? go.transform.TransformPoint(box.center) : go.transform.position);
        point = new Vector2(p.x, p.y);
        return true;
    }

    // One finger down at `from` in a frame, moved toward `to` over `moves` frames, up at `to` in the next.
    static void Touch(Vector2 from, Vector2 to, int moves)
    {
        Host.Feed(from, TouchPhase.Began);
        Host.RunFrame(Frame);
        for (int i = 1; i <= moves; i++)
        {
            Host.Feed(Vector2.Lerp(from, to, (float)i / moves), TouchPhase.Moved);
            Host.RunFrame(Frame);
        }
        Host.Feed(to, TouchPhase.Ended);
        Host.RunFrame(Frame);
    }

    // Runs frames of 1/30 s for the given time (at least one).
    static void Run(float seconds)
    {
        int frames = Math.Max(1, (int)Math.Round(seconds / Frame));
        for (int i = 0; i < frames && !Host.QuitRequested; i++) Host.RunFrame(Frame);
    }

    // Prints the active objects under t, indented, with what each shows.
    static void Show(Transform t, string name, int depth)
    {
        if (!t.gameObject.activeSelf) return;
        List<string> parts = new List<string>();
        UILabel label = t.GetComponent<UILabel>();
        if (label != null) parts.Add("text=\"" + (label.text ?? "").Replace("\n", "\\n") + "\"");
        UISprite sprite = t.GetComponent<UISprite>();
        if (sprite != null && !string.IsNullOrEmpty(sprite.spriteName)) parts.Add("sprite=" + sprite.spriteName);
        UIInput input = t.GetComponent<UIInput>();
        if (input != null) parts.Add("input=\"" + input.value + "\"");
        UIToggle toggle = t.GetComponent<UIToggle>();
        if (toggle != null) parts.Add("toggle=" + toggle.value);
        UIProgressBar bar = t.GetComponent<UIProgressBar>();
        if (bar != null) parts.Add("value=" + bar.value.ToString("0.##", CultureInfo.InvariantCulture));
        Console.WriteLine(new string(' ', depth * 2) + name + (parts.Count > 0 ? "  " + string.Join("  ", parts) : ""));
        for (int i = 0; i < t.childCount; i++) Show(t.GetChild(i), t.GetChild(i).name, depth + 1);
    }
}
