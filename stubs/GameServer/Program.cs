// Stand-in for the game's gateway and game server, on 127.0.0.1. It answers every request from reply files and computes nothing.
//
//   dotnet run --project stubs/GameServer -- [--replies DIR] [--gateway PORT] [--game PORT] [--tcp PORT]
//   defaults: --replies stubs/GameServer/replies  --gateway 8080  --game 8081  --tcp 8082
//
// HTTP (both ports answer both kinds):
//   gateway: a form body "commandId=N&appId=..&channelId=..&content=<json>&sign=.." -> the text of DIR/gateway/N.json
//   game:    a body of frames (2-byte length of what follows, 2-byte command id, protobuf body) -> reply frames
// TCP (the game's socket): the same frames both ways.
// Reply file for a request command id C: DIR/CCCC.json (C as 4 digits, e.g. 0101.json), a JSON array of the frames to send:
//   [{"cmd":-101,"type":"user_login.C0101_UserLoginRespMessage","fields":{"type":1,"roleName":"x"}}, {"cmd":-4}]
//   "cmd" is the reply's command id as the game registers it (negative), "type" a message class of the game
//   (left out: a frame with no body), "fields" its field values. No file: an empty answer.
// DIR/CCCC.N.json, if there is one, answers the Nth request of C (from 1) in place of DIR/CCCC.json.
// In reply files the text $GATEWAY_PORT, $GAME_PORT and $TCP_PORT is replaced by the ports in use.
// Requests are decoded with the game's own message classes (those ClientMessageInit registers) and logged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

static class Program
{
    static string s_Replies = "stubs/GameServer/replies";
    static int s_GatewayPort = 8080;
    static int s_GamePort = 8081;
    static int s_TcpPort = 8082;

    static Assembly s_Game;
    static Dictionary<short, Type> s_RequestTypes = new Dictionary<short, Type>();
    static int s_SessionCount = 0;
    static Dictionary<short, int> s_RequestCounts = new Dictionary<short, int>();
    static readonly object s_Lock = new object();

    static int Main(string[] args)
    {
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--replies": s_Replies = args[i + 1]; break;
                case "--gateway": s_GatewayPort = int.Parse(args[i + 1]); break;
                case "--game": s_GamePort = int.Parse(args[i + 1]); break;
                case "--tcp": s_TcpPort = int.Parse(args[i + 1]); break;
                default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
            }
        }
        if (!Directory.Exists(s_Replies) && Directory.Exists("replies"))
        {
            s_Replies = "replies";
        }
        Log("replies: " + Path.GetFullPath(s_Replies));

        LoadGame();

        HttpListener http = new HttpListener();
        http.Prefixes.Add("http://127.0.0.1:" + s_GatewayPort + "/");
        if (s_GamePort != s_GatewayPort)
        {
            http.Prefixes.Add("http://127.0.0.1:" + s_GamePort + "/");
        }
        http.Start();
        TcpListener tcp = new TcpListener(IPAddress.Loopback, s_TcpPort);
        tcp.Start();
        Log("listening: http 127.0.0.1:" + s_GatewayPort + " (gateway), 127.0.0.1:" + s_GamePort + " (game), tcp 127.0.0.1:" + s_TcpPort);

        new Thread(() => AcceptTcp(tcp)) { IsBackground = true }.Start();
        while (true)
        {
            HttpListenerContext ctx = http.GetContext();
            try
            {
                AnswerHttp(ctx);
            }
            catch (Exception e)
            {
                Log("http error: " + e);
                try { ctx.Response.StatusCode = 500; ctx.Response.Close(); } catch (Exception) { }
            }
        }
    }

    static void Log(string line)
    {
        lock (s_Lock)
        {
            Console.WriteLine("[GameServer] " + line);
        }
    }

    // The game's request classes, as ClientMessageInit registers them with MessageCreate.
    static void LoadGame()
    {
        s_Game = Assembly.Load("Assembly-CSharp");
        s_Game.GetType("ClientMessageInit").GetMethod("InitializeClientNetProtoBuf").Invoke(null, null);
        Type create = s_Game.GetType("MessageCreate");
        object instance = create.GetProperty("INSTANCE").GetValue(null);
        IDictionary mapping = (IDictionary)create.GetField("mSenderProtocolMapping", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(instance);
        foreach (DictionaryEntry e in mapping)
        {
            MethodInfo method = ((Delegate)e.Value).Method;
            s_RequestTypes[(short)e.Key] = method.IsGenericMethod ? method.GetGenericArguments()[0] : null;
        }
        Log(s_RequestTypes.Count + " request command ids known");
    }

    static Type FindType(string name)
    {
        Type type = s_Game.GetType(name);
        if (type == null)
        {
            type = s_Game.GetTypes().FirstOrDefault(t => t.Name == name || t.FullName == name);
        }
        return type;
    }

    static string ReadReplyText(string path)
    {
        return File.ReadAllText(path)
            .Replace("$GATEWAY_PORT", s_GatewayPort.ToString())
            .Replace("$GAME_PORT", s_GamePort.ToString())
            .Replace("$TCP_PORT", s_TcpPort.ToString());
    }

    static void AnswerHttp(HttpListenerContext ctx)
    {
        byte[] body;
        using (MemoryStream ms = new MemoryStream())
        {
            ctx.Request.InputStream.CopyTo(ms);
            body = ms.ToArray();
        }
        byte[] answer;
        string prefix = Encoding.ASCII.GetString(body, 0, Math.Min(body.Length, 10));
        if (prefix == "commandId=")
        {
            answer = AnswerGateway(Encoding.UTF8.GetString(body));
            ctx.Response.ContentType = "application/json; charset=utf-8";
        }
        else
        {
            string session = ctx.Request.Headers["SESSIONID"];
            if (string.IsNullOrEmpty(session))
            {
                session = "session" + Interlocked.Increment(ref s_SessionCount);
            }
            ctx.Response.AddHeader("SESSIONID", session);
            ctx.Response.ContentType = "application/octet-stream";
            answer = AnswerFrames(body, "http", out _);
        }
        ctx.Response.ContentLength64 = answer.Length;
        ctx.Response.OutputStream.Write(answer, 0, answer.Length);
        ctx.Response.Close();
    }

    static byte[] AnswerGateway(string form)
    {
        Dictionary<string, string> values = new Dictionary<string, string>();
        foreach (string pair in form.Split('&'))
        {
            int pos = pair.IndexOf('=');
            if (pos > 0)
            {
                values[pair.Substring(0, pos)] = Uri.UnescapeDataString(pair.Substring(pos + 1));
            }
        }
        string cmd;
        values.TryGetValue("commandId", out cmd);
        string content;
        values.TryGetValue("content", out content);
        Log("gateway <- " + cmd + " " + content);
        string path = Path.Combine(s_Replies, "gateway", cmd + ".json");
        if (!File.Exists(path))
        {
            Log("gateway: no reply file " + path);
            return new byte[0];
        }
        string text = ReadReplyText(path);
        Log("gateway -> " + cmd + " " + path);
        return Encoding.UTF8.GetBytes(text);
    }

    // Answers every whole frame in data; used tells how many bytes were read.
    static byte[] AnswerFrames(byte[] data, string via, out int used)
    {
        MemoryStream answer = new MemoryStream();
        int index = 0;
        while (data.Length - index >= 4)
        {
            int len = (data[index] << 8) + data[index + 1];
            if (len < 2 || data.Length - index - 2 < len)
            {
                break;
            }
            short cmd = (short)((data[index + 2] << 8) + data[index + 3]);
            byte[] body = new byte[len - 2];
            Array.Copy(data, index + 4, body, 0, body.Length);
            index += len + 2;
            LogRequest(via, cmd, body);
            byte[] reply = Reply(via, cmd);
            answer.Write(reply, 0, reply.Length);
        }
        used = index;
        return answer.ToArray();
    }

    static void LogRequest(string via, short cmd, byte[] body)
    {
        Type type;
        s_RequestTypes.TryGetValue(cmd, out type);
        if (type == null)
        {
            Log(via + " <- " + cmd + (s_RequestTypes.ContainsKey(cmd) ? "" : " (not registered)") + " " + body.Length + " bytes");
            return;
        }
        try
        {
            object msg;
            using (MemoryStream ms = new MemoryStream(body))
            {
                msg = ProtoBuf.Serializer.NonGeneric.Deserialize(type, ms);
            }
            Log(via + " <- " + cmd + " " + type.FullName + " " + JsonConvert.SerializeObject(msg));
        }
        catch (Exception e)
        {
            Log(via + " <- " + cmd + " " + type.FullName + " cannot decode: " + e.Message);
        }
    }

    static byte[] Reply(string via, short cmd)
    {
        int n;
        lock (s_Lock)
        {
            s_RequestCounts.TryGetValue(cmd, out n);
            s_RequestCounts[cmd] = ++n;
        }
        string path = Path.Combine(s_Replies, cmd.ToString("D4") + "." + n + ".json");
        if (!File.Exists(path)) path = Path.Combine(s_Replies, cmd.ToString("D4") + ".json");
        if (!File.Exists(path))
        {
            Log(via + " : no reply file " + path);
            return new byte[0];
        }
        MemoryStream frames = new MemoryStream();
        foreach (JObject item in JArray.Parse(ReadReplyText(path)))
        {
            short replyCmd = (short)item["cmd"];
            string typeName = (string)item["type"];
            byte[] body = new byte[0];
            if (!string.IsNullOrEmpty(typeName))
            {
                Type type = FindType(typeName);
                if (type == null)
                {
                    Log(path + ": no message class " + typeName);
                    continue;
                }
                JObject fields = item["fields"] as JObject ?? new JObject();
                object msg;
                try
                {
                    msg = fields.ToObject(type, JsonSerializer.Create(new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Error }));
                }
                catch (JsonException e)
                {
                    Log(path + ": " + typeName + ": " + e.Message + " (sent without it)");
                    msg = fields.ToObject(type);
                }
                using (MemoryStream ms = new MemoryStream())
                {
                    ProtoBuf.Serializer.NonGeneric.Serialize(ms, msg);
                    body = ms.ToArray();
                }
            }
            int len = body.Length + 2;
            if (len > 0xFFFF)
            {
                Log(path + ": reply " + replyCmd + " is too long for a frame");
                continue;
            }
            frames.WriteByte((byte)(len >> 8));
            frames.WriteByte((byte)len);
            frames.WriteByte((byte)(replyCmd >> 8));
            frames.WriteByte((byte)replyCmd);
            frames.Write(body, 0, body.Length);
            Log(via + " -> " + replyCmd + " " + (typeName ?? "(no body)"));
        }
        return frames.ToArray();
    }

    static void AcceptTcp(TcpListener tcp)
    {
        while (true)
        {
            TcpClient client = tcp.AcceptTcpClient();
            new Thread(() => ServeTcp(client)) { IsBackground = true }.Start();
        }
    }

    static void ServeTcp(TcpClient client)
    {
        Log("tcp: client connected");
        NetworkStream stream = client.GetStream();
        byte[] buffer = new byte[0];
        byte[] read = new byte[8192];
        try
        {
            while (true)
            {
                int n = stream.Read(read, 0, read.Length);
                if (n <= 0)
                {
                    break;
                }
                byte[] all = new byte[buffer.Length + n];
                Array.Copy(buffer, all, buffer.Length);
                Array.Copy(read, 0, all, buffer.Length, n);
                int used;
                byte[] answer = AnswerFrames(all, "tcp", out used);
                buffer = new byte[all.Length - used];
                Array.Copy(all, used, buffer, 0, buffer.Length);
                if (answer.Length > 0)
                {
                    stream.Write(answer, 0, answer.Length);
                }
            }
        }
        catch (Exception e)
        {
            Log("tcp error: " + e.Message);
        }
        client.Close();
        Log("tcp: client left");
    }
}
