/*
 * Holds the client's language choice and its localized text tables. GetLanByServerFlag maps
 * s_GameLang to s_Lan, and the name getters turn s_Lan into the suffixes used in resource paths,
 * so it should run before any loading. The Notify methods parse a binary asset into s_Texts,
 * looked up by number, or into s_XlsTexts, looked up by key. Both lookups return an empty string
 * on a miss.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using System;

public class TextManager
{
    /// <summary>
    /// These arrays and s_ServerFlag are indexed by the int value of GAMELAN, so each must keep the
    /// same six-entry order as the enum.
    /// </summary>
    public static string[] s_DataName = new string[] {"cn","tw","en","gr","fr","ru"};
    public static string[] s_DataName2 = new string[] { "X_CN", "X_TW", "X_EN", "X_GR", "X_FR", "X_RU" };
    public static string[] s_DataName3 = new string[] { "CN", "TW", "EN", "GR", "FR", "RU" };

    public static string[] s_LanNames = new string[] { "", "", "English", "Deutsch", "Français", "русский" };

    public static string s_GameLang = "zh-cn";
    public static string[] s_ServerFlag = new string[] {"zh-cn", "zh-tw", "en", "de", "fr", "ru"};

    public static GAMELAN s_Lan = GAMELAN.EN;

    public static NList<string> s_Texts = new NList<string>();

    public static Dictionary<string, string> s_XlsTexts = new Dictionary<string, string>();

    public static string GetUIDataPath(string _Path)
    {
        // With s_Lan at EN, "UI/UIData/Icon" becomes "UI/UIData_EN/Icon".
        _Path = _Path.Replace("UI/UIData/", "UI/UIData_" + getUIDataName() + "/");
        return _Path;
    }

    public static void GetLanByServerFlag()
    {
        // Falls back to EN when s_GameLang is empty or matches no flag; otherwise the first
        // matching position becomes the language, so "fr" gives index 4.
        s_Lan = GAMELAN.EN;
        for (int i = 0; i < s_ServerFlag.Length; i++)
            if (!string.IsNullOrEmpty(s_GameLang) && s_GameLang.Equals(s_ServerFlag[i]))
            {
                s_Lan = (GAMELAN)i;
                break;
            }        
    }

    public static string getUIDataName()
    {
        int index = (int)s_Lan;
        return s_DataName3[index];
    }

    public static string getXlsDataName()
    {
        int index = (int)s_Lan;
        return s_DataName2[index];
    }

    public static string getDatName()
    {
        int index = (int)s_Lan;
        return s_DataName[index];
    }

    public static string GetXlsString(string _Index)
    {
        if (s_XlsTexts.ContainsKey(_Index))
            return s_XlsTexts[_Index];
        return string.Empty;
    }

    public static string GetString(int _Index)
    {
        // Index 0 and anything at or past the list size both yield an empty string.
        if (_Index <= 0 || _Index >= s_Texts.size)
            return string.Empty;
        return s_Texts[_Index];
    }

    public static void GetBaseText()
    {
        object obj = Resources.Load("Data/LogicData/" + getDatName());
        NotifyTextLoaded((TextAsset)obj);
    }

    public static void NotifyTextLoaded(TextAsset _tA)
    {
        s_Texts.Clear();
        Stream msTable = null;
        BinaryReader brTable = null;
        try
        {
            msTable = new MemoryStream(_tA.bytes);
            brTable = new BinaryReader(msTable);
            // The asset starts with an int32 count, followed by that many strings.
            int nLenth = brTable.ReadInt32();
            for (int i = 0; i < nLenth; i++)
            {
                s_Texts.Add(DataManager.ReadStringFrombytesFile(brTable, true));
            }

            // An IOException skips these lines, leaving any entries already added in s_Texts.
            brTable.Close();
            msTable.Close();
            brTable = null;
            msTable = null;
        }
        catch (IOException)
        {
            Debug.Log("Read Texts bytesFiles ERROR");
        }
    }

    public static void NotifyXlsTextLoaded(TextAsset _tA)
    {
        s_XlsTexts.Clear();
        Stream msTable = null;
        BinaryReader brTable = null;
        try
        {
            msTable = new MemoryStream(_tA.bytes);
            brTable = new BinaryReader(msTable);
            int nLength = brTable.ReadInt32();
            for (int i = 0; i < nLength; i++ )
            {
                string index = DataManager.ReadStringFrombytesFile(brTable, false);
                string value = DataManager.ReadStringFrombytesFile(brTable, false);
                // Dictionary.Add throws ArgumentException on a repeated key, which the IOException
                // handler does not catch.
                s_XlsTexts.Add(index, value);
            }

            brTable.Close();
            msTable.Close();
            brTable = null;
            msTable = null;
        }
        catch (IOException)
        {
            Debug.Log("Read Texts bytesFiles ERROR");
        }
    }
}
