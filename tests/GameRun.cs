using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the game as a person does: the server stand-in (stubs/GameServer) on free loopback ports, answering from a
// copy of its reply folder that the test may change, and player/ pointed at it and fed with a script of commands.
public static class GameRun
{
    // From the first scene to the main city: notice, server list, enter with the role.
    public const string ToMainCity =
        "wait 5\n" +
        "click UI Root/UI_NOTICE/UI_NoticeUI/AffirmButton\nwait 2\n" +
        "click UI Root/UI_ENTRY/UI_EntryUI/ServerButton\nwait 1\n" +
        "click UI Root/UI_SERVER/UI_ServerUI/LeftServer/PanelList/SubPanelList/0\nwait 1\n" +
        "click UI Root/UI_SERVER/UI_ServerUI/MainServer/PanelArea/SubPanelArea/0\nwait 1\n" +
        "click UI Root/UI_ENTRY/UI_EntryUI/EntryButton\nwait 10\n";

    public static readonly string Root = FindRoot();
    static readonly string Bin = Path.GetDirectoryName(typeof(GameRun).Assembly.Location);

    public class Result
    {
        public string Player;   // what player/ printed: the game's log and the answers to the script
        public string Server;   // what the server stand-in logged: each request decoded
    }

    // Plays the script (a "quit" is added); replies(dir) may change the reply files before the server starts.
    public static Result Play(string script, Action<string> replies = null)
    {
        string dir = Path.Combine(Path.GetTempPath(), "game-replies-" + Guid.NewGuid().ToString("N"));
        Copy(Path.Combine(Root, "stubs/GameServer/replies"), dir);
        if (replies != null) replies(dir);
        StringBuilder serverLog = null;
        int gateway = 0;
        Process server = null;
        // a free port may be taken again before the server binds it: then the server stops, and starts on others
        for (int tries = 0; tries < 5 && (server == null || server.HasExited); tries++)
        {
            serverLog = new StringBuilder();
            gateway = FreePort();
            server = Start("GameServer.dll", "--replies \"" + dir + "\" --gateway " + gateway + " --game " + FreePort() +
                " --tcp " + FreePort(), serverLog);
            for (int i = 0; i < 300 && !server.HasExited && !Contains(serverLog, "listening"); i++) Thread.Sleep(100);
        }
        try
        {
            StringBuilder playerLog = new StringBuilder();
            Process player = Start("player.dll", "", playerLog, "http://127.0.0.1:" + gateway + "/", dir);
            player.StandardInput.Write(script + "\nquit\n");
            player.StandardInput.Close();
            if (!player.WaitForExit(180000)) player.Kill(true);
            player.WaitForExit();
            lock (serverLog) return new Result { Player = playerLog.ToString(), Server = serverLog.ToString() };
        }
        finally
        {
            server.Kill(true);
            server.WaitForExit();
            Directory.Delete(dir, true);
        }
    }

    // The lines of the player's "show PATH" answer for the object named NAME: its text, sprite or value.
    public static string Shown(Result run, string name)
    {
        foreach (string line in run.Player.Split('\n'))
        {
            string t = line.Trim();
            if (t == name || t.StartsWith(name + "  ")) return t.Substring(name.Length).Trim();
        }
        return null;
    }

    static int FreePort()
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    static Process Start(string dll, string args, StringBuilder log, string gateway = null, string dir = null)
    {
        ProcessStartInfo info = new ProcessStartInfo("dotnet", "\"" + Path.Combine(Bin, dll) + "\" " + args)
        {
            WorkingDirectory = Root,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
        };
        if (gateway != null)
        {
            info.Environment["GAME_GATEWAY_URL"] = gateway;
            info.Environment["GAME_PERSISTENT"] = Path.Combine(dir, "device");   // a fresh install each run
        }
        Process p = new Process { StartInfo = info };
        DataReceivedEventHandler add = (s, e) => { if (e.Data != null) lock (log) log.AppendLine(e.Data); };
        p.OutputDataReceived += add;
        p.ErrorDataReceived += add;
        p.Start();
        p.BeginOutputReadLine();
        p.BeginErrorReadLine();
        return p;
    }

    static bool Contains(StringBuilder log, string text)
    {
        lock (log) return log.ToString().Contains(text);
    }

    static void Copy(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
        foreach (string d in Directory.GetDirectories(from)) Copy(d, Path.Combine(to, Path.GetFileName(d)));
    }

    static string FindRoot()
    {
        string d = Environment.GetEnvironmentVariable("GAME_ROOT") ?? AppContext.BaseDirectory;   // a build elsewhere names it
        while (d != null && !File.Exists(Path.Combine(d, "Assembly-CSharp.csproj"))) d = Path.GetDirectoryName(d);
        return d;
    }
}
