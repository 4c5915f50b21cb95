/*
 * Static helpers for the effect editor. They read and write line-based text files, list files
 * under Resources as name-to-path dictionaries, and turn enum types and a fixed animation list
 * into name-to-name dictionaries for drop-downs. Matching Get…(string) methods parse a picked name
 * back to its enum. GetFilesFormPath for actors also refills sRoleList, which is shared static
 * state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Helpers of the in-game effect editor (Main and its windows): the effect file, the lists its
/// drop-downs show (name to value), and the actors, skills and sounds under Resources.
/// </summary>
public class Tools
{
    public enum FileType
    {
        Type_Actor,
        Type_Skill,
        Type_Sound
    }

    /// <summary>
    /// Indexed by (int)FileType, so this order must match the enum: Type_Actor, then Type_Skill,
    /// then Type_Sound.
    /// </summary>
    static readonly string[] s_FileFolders = new string[] { "Actor", "Effect/skill", "Sound/SkillSound" };
    static readonly string[] s_RoleAnims = new string[] { "idle", "idle2", "run", "skill", "random", "beAttacked", "miss", "stum", "die", "win", "beSummon" };

    //Resources/Actor 下的角色名
    public static List<string> sRoleList = new List<string>();

    /// <summary>
    /// Missing file with create set: makes the directory when the path has one, writes an empty
    /// file and returns true; otherwise returns false.
    /// </summary>
    public static bool CheckFileExists(string path, bool create = false)
    {
        if (File.Exists(path))
        {
            return true;
        }
        if (create)
        {
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir))
            {
                Directory.CreateDirectory(dir);
            }
            File.WriteAllText(path, string.Empty);
            return true;
        }
        return false;
    }

    public static bool CheckNameExists(string name)
    {
        // Needs Main._sMain to be set; compares each message name's ToString with the given text,
        // case-sensitive.
        foreach (EffectFileMessage message in Main._sMain.EffectMessageList)
        {
            if (message.mName.ToString() == name)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// A missing file gives an empty list; whitespace-only lines are dropped, and kept lines are
    /// returned untrimmed.
    /// </summary>
    public static List<string> GetInfoFormPath(string path)
    {
        List<string> lines = new List<string>();
        if (!File.Exists(path))
        {
            return lines;
        }
        foreach (string line in File.ReadAllLines(path))
        {
            if (line.Trim().Length > 0)
            {
                lines.Add(line);
            }
        }
        return lines;
    }

    public static void WriteData(List<string> lines, string path)
    {
        // Overwrites the whole file with the given lines.
        File.WriteAllLines(path, lines.ToArray());
    }

    //名字 -> Resources 下的路径
    public static Dictionary<string, string> GetFilesFormPath(FileType type)
    {
        // Keys are file names without extension; values are paths relative to Resources, also
        // without extension.
        Dictionary<string, string> files = new Dictionary<string, string>();
        string folder = s_FileFolders[(int)type];
        string dir = Application.dataPath + "/Resources/" + folder;
        if (type == FileType.Type_Actor)
        {
            // Cleared before the folder check, so a missing actor folder leaves sRoleList empty.
            sRoleList.Clear();
        }
        if (!Directory.Exists(dir))
        {
            return files;
        }
        foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
        {
            string name = Path.GetFileNameWithoutExtension(file);
            // Skips Unity .meta files; when two files share a name, the first one returned by
            // GetFiles wins.
            if (file.EndsWith(".meta") || files.ContainsKey(name))
            {
                continue;
            }
            // For file ".../Resources/Effect/skill/fire/a.prefab", relative becomes
            // "fire/a.prefab", then "fire/a", and the stored value is "Effect/skill/fire/a".
            string relative = file.Substring(dir.Length + 1).Replace('\\', '/');
            relative = relative.Substring(0, relative.Length - Path.GetExtension(relative).Length);
            files.Add(name, folder + "/" + relative);
            if (type == FileType.Type_Actor)
            {
                sRoleList.Add(name);
            }
        }
        return files;
    }

    public static Dictionary<string, string> GetRoleAnimAll()
    {
        Dictionary<string, string> anims = new Dictionary<string, string>();
        foreach (string anim in s_RoleAnims)
        {
            anims.Add(anim, anim);
        }
        return anims;
    }

    /// <summary>
    /// Each enum name maps to itself, giving the same key/value shape as the file lists.
    /// </summary>
    static Dictionary<string, string> GetEnumAll(Type type)
    {
        Dictionary<string, string> names = new Dictionary<string, string>();
        foreach (string name in Enum.GetNames(type))
        {
            names.Add(name, name);
        }
        return names;
    }

    public static Dictionary<string, string> GetEffectHurtTypeAll()
    {
        return GetEnumAll(typeof(EffectHurtType));
    }

    public static Dictionary<string, string> GetEndTypeAll()
    {
        return GetEnumAll(typeof(EffectEndType));
    }

    public static Dictionary<string, string> GetSkillTypeAll()
    {
        return GetEnumAll(typeof(SkillType));
    }

    public static Dictionary<string, string> GetSkillAttackTypeAll()
    {
        return GetEnumAll(typeof(EffectSkillType));
    }

    public static Dictionary<string, string> GetEffectMoveTypeAll()
    {
        return GetEnumAll(typeof(EffectMoveType));
    }

    public static Dictionary<string, string> GetShowPartAll()
    {
        return GetEnumAll(typeof(EffectPos));
    }

    public static Dictionary<string, string> GetHitType()
    {
        return GetEnumAll(typeof(SkillHitType));
    }

    public static EffectHurtType GetEffectHurtType(string value)
    {
        // Enum.Parse is case-sensitive and throws ArgumentException on a name the enum lacks; the
        // other parsers below behave the same way.
        return (EffectHurtType)Enum.Parse(typeof(EffectHurtType), value);
    }

    public static EffectEndType GetEffectEndType(string value)
    {
        return (EffectEndType)Enum.Parse(typeof(EffectEndType), value);
    }

    public static SkillType GetSkillType(string value)
    {
        return (SkillType)Enum.Parse(typeof(SkillType), value);
    }

    public static EffectSkillType GetEffectSkillType(string value)
    {
        return (EffectSkillType)Enum.Parse(typeof(EffectSkillType), value);
    }

    public static EffectMoveType GetMoveType(string value)
    {
        return (EffectMoveType)Enum.Parse(typeof(EffectMoveType), value);
    }

    public static EffectPos GetEffectPos(string value)
    {
        return (EffectPos)Enum.Parse(typeof(EffectPos), value);
    }

    public static SkillHitType GetHitType(string value)
    {
        return (SkillHitType)Enum.Parse(typeof(SkillHitType), value);
    }

    //destroySelf: 连自己一起删除，否则只删子物体
    public static void DestoryChildObject(GameObject obj, bool destroySelf = true)
    {
        // With destroySelf false, only the children go; Destroy is deferred to the end of the
        // frame, so looping over the children while destroying them is fine.
        if (obj == null)
        {
            return;
        }
        if (destroySelf)
        {
            GameObject.Destroy(obj);
            return;
        }
        foreach (Transform child in obj.transform)
        {
            GameObject.Destroy(child.gameObject);
        }
    }

    public static Shader GetShader()
    {
        // Shader.Find returns null when the shader is not available in the build.
        return Shader.Find("Diffuse");
    }
}
