/*
 * Loads the settings in Init and serves them by key through GetString, from which the other values
 * here are read. Init parses key=value lines, lets the language saved in PlayerPrefs override
 * s_Lan, fills the channel, app id and gateway URL, and creates the MPlatForm instance;
 * IsPlatFormInited reports whether it has run. SaveLan writes the language to both the table and
 * PlayerPrefs, so a later Init keeps it. The social calls log, do nothing or return false.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The phone platform's side of the game. On this machine there is no phone platform:
/// its strings and settings come from the plain settings file Resources/Settings/platform.txt
/// (key=value lines), which also holds the gateway and game-server addresses.
/// </summary>
public class PlatFormManager
{
    public enum FaceStep
    {
        None,
        Bind,
        Friend
    }

    public const string SETTINGS_PATH = "Settings/platform";

    public const string TD_MISSION = "td_mission";
    public const string TD_GUIDE = "td_guide";
    public const string upgrade = "upgrade";
    public const string levelup = "levelup";
    public const string server = "server";
    public const string s_Ranklist_360 = "ranklist_360";
    public const string s_Friend_360 = "friend_360";
    public const string s_Game_360 = "game_360";

    public static MPlatForm s_MyPlatForm;
    public static FaceStep s_FaceStep = FaceStep.None;

    public static int s_ChannelId;
    public static int s_AppID;
    public static string s_Key = string.Empty;
    public static string s_UUID = string.Empty;
    public static string s_Session = string.Empty;

    /// <summary>the gateway URL (version check, notice, login, server list)</summary>
    public static string s_GatewayURL = string.Empty;

    static Dictionary<string, string> s_Settings = new Dictionary<string, string>();
    static bool s_Inited = false;

    public static void Init()
    {
        // Clearing first makes a second Init reload from scratch, so keys no longer in the file
        // are gone.
        s_Settings.Clear();
        TextAsset asset = Resources.Load(SETTINGS_PATH) as TextAsset;
        if (asset == null)
        {
            // Without the file the table stays empty, so every GetString gives empty and the ids
            // parse to 0.
            Debug.LogError("platform settings not found: " + SETTINGS_PATH);
        }
        else
        {
            // Trim below also strips the '\r' of Windows line ends.
            string[] lines = asset.text.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                int pos = line.IndexOf('=');
                // A line with no '=' or with '=' first has no key and is skipped.
                if (pos <= 0)
                {
                    continue;
                }
                // Splits at the first '=', so a value may hold '='; a repeated key keeps its last
                // value. Example: " s_AppID = 7 " gives key s_AppID and value 7.
                s_Settings[line.Substring(0, pos).Trim()] = line.Substring(pos + 1).Trim();
            }
        }
        // A language saved by SaveLan wins over the file.
        if (PlayerPrefs.HasKey("s_Lan"))
        {
            s_Settings["s_Lan"] = PlayerPrefs.GetString("s_Lan");
        }

        // A missing or bad number leaves the field 0, since TryParse sets its out value to 0 on
        // failure.
        int.TryParse(GetString("s_ChannelId"), out s_ChannelId);
        int.TryParse(GetString("s_AppID"), out s_AppID);
        s_GatewayURL = GetString("s_GatewayURL");
        s_MyPlatForm = new MPlatForm();
        s_Inited = true;
    }

    public static bool IsPlatFormInited()
    {
        return s_Inited;
    }

    public static string GetString(string _Key)
    {
        string value;
        if (s_Settings.TryGetValue(_Key, out value))
        {
            return value;
        }
        // An unknown key gives empty, never null.
        return string.Empty;
    }

    public static void GetSignKey()
    {
        s_Key = GetString("s_Key");
    }

    public static void SaveLan(string _Lan)
    {
        s_Settings["s_Lan"] = _Lan;
        PlayerPrefs.SetString("s_Lan", _Lan);
        // Save writes PlayerPrefs to disk at once rather than at quit.
        PlayerPrefs.Save();
    }

    /// <summary>the platform's messages: "1" the platform is ready</summary>
    public static void ReceivePlatFormMessage(string msg)
    {
        Debug.Log("platform message: " + msg);
    }

    public static void Exit()
    {
        Application.Quit();
    }

    // no social platform here: nothing is ever bound
    public static void GoFaceBook()
    {
        Debug.Log("no social platform: GoFaceBook");
    }

    public static void GoFacekBookFriend()
    {
        Debug.Log("no social platform: GoFacekBookFriend");
    }

    public static void RefreshBind()
    {
    }

    public static bool isBinded()
    {
        return false;
    }

    public static bool isFriendSuccess()
    {
        return false;
    }

    public static void SendBindFace()
    {
    }

    public static void SendAskFriends()
    {
    }
}
