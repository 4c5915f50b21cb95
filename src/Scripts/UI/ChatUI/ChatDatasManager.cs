/*
 * Loads the chat channel limits from a binary asset into one lazily created shared list. Init
 * clears the list and refills it, so a second call replaces the earlier rows.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;

/// <summary> the chat channels' limits (level, interval between messages) </summary>
public class ChatDatasManager
{
    private static ChatDatasManager _instance;

    public List<ChatChannelConfig> ChatDatasList = new List<ChatChannelConfig>();

    public static ChatDatasManager Instance()
    {
        if (_instance == null)
        {
            _instance = Activator.CreateInstance<ChatDatasManager>();
        }
        return _instance;
    }

    public void Init(TextAsset _Txt)
    {
        MemoryStream ms = null;
        BinaryReader br = null;
        try
        {
            ms = new MemoryStream(_Txt.bytes);
            br = new BinaryReader(ms);
            ChatDatasList.Clear();
            // Layout: a 16-bit row count, then for each row a 16-bit channel, a 16-bit role level
            // and a 32-bit interval, 8 bytes per row; a count of 0 or less leaves the list empty.
            int count = br.ReadInt16();
            for (int i = 0; i < count; i++)
            {
                ChatChannelConfig dt = new ChatChannelConfig();
                dt.channel = br.ReadInt16();
                dt.roleLevel = br.ReadInt16();
                dt.interval = br.ReadInt32();
                ChatDatasList.Add(dt);
            }
            br.Close();
            ms.Close();
        }
        catch (IOException)
        {
            // A truncated asset throws EndOfStreamException, which is an IOException, and rows
            // read before that point stay in the list.
            Debug.Log("Read chat bytesFiles ERROR");
        }
    }
}
