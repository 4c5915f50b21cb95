/*
 * Merges a binary table of hero icon settings into the static array
 * DataManager.s_system_setup_icons. Each record starts with an icon ID: if an entry with that ID
 * already exists, its fields are overwritten in place; otherwise a new entry is built and
 * collected. After all records are read, the collected entries are appended at the end and the
 * array reference is replaced, so code still holding the old array sees only the old entries.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;

public class HeroIconDataManager
{
    static HeroIconDataManager _instance;

    // 获得单件
    public static HeroIconDataManager Instance()
    {
        if (_instance == null)
        {
            _instance = new HeroIconDataManager();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(HeroIconDataManager) + " as singleton!");
            }
        }
        return _instance;
    }

    public void Init(TextAsset _Txt)
    {
        MemoryStream tmpMS = null;
        BinaryReader tmpReader = null;
        system_setup_icons tmpIcon = null;

        try
        {
            List<system_setup_icons> tmpList = new List<system_setup_icons>();

            tmpMS = new MemoryStream(_Txt.bytes);
            tmpReader = new BinaryReader(tmpMS);

            int gByteCount = tmpReader.ReadInt32();

            // Both branches read the same eight fields in the same order after the ID, which keeps
            // the stream aligned whichever branch runs.
            for (int i = 0; i < gByteCount; ++i)
            {
                int tmpID = tmpReader.ReadInt32();
                bool isNew = false;

                // Linear search per record; isNew becomes true when an existing entry matches.
                for (int j = 0; j < DataManager.s_system_setup_icons.Length; j++)
                {
                    if (tmpID == DataManager.s_system_setup_icons[j].iconsId)
                    {
                        isNew = true;

                        DataManager.s_system_setup_icons[j].icons = tmpReader.ReadInt32();
                        DataManager.s_system_setup_icons[j].type = (HeroIconType)tmpReader.ReadByte();
                        DataManager.s_system_setup_icons[j].param = DataManager.ReadStringFrombytesFile(tmpReader);
                        DataManager.s_system_setup_icons[j].tagerValue = tmpReader.ReadInt32();
                        DataManager.s_system_setup_icons[j].startData = DataManager.ReadStringFrombytesFile(tmpReader);
                        DataManager.s_system_setup_icons[j].endData = DataManager.ReadStringFrombytesFile(tmpReader);
                        DataManager.s_system_setup_icons[j].HeroRes = tmpReader.ReadInt32();
                        DataManager.s_system_setup_icons[j].gainDesc = DataManager.ReadStringFrombytesFile(tmpReader);
                        // Only the first entry with this ID is updated.
                        break;
                    }
                }

                // New IDs are not checked against tmpList, so an ID that appears twice in the file
                // without an existing entry is appended twice.
                if (!isNew)
                {
                    tmpIcon = new system_setup_icons();
                    tmpIcon.iconsId = tmpID;
                    tmpIcon.icons = tmpReader.ReadInt32();
                    tmpIcon.type = (HeroIconType)tmpReader.ReadByte();
                    tmpIcon.param = DataManager.ReadStringFrombytesFile(tmpReader);
                    tmpIcon.tagerValue = tmpReader.ReadInt32();
                    tmpIcon.startData = DataManager.ReadStringFrombytesFile(tmpReader);
                    tmpIcon.endData = DataManager.ReadStringFrombytesFile(tmpReader);
                    tmpIcon.HeroRes = tmpReader.ReadInt32();
                    tmpIcon.gainDesc = DataManager.ReadStringFrombytesFile(tmpReader);

                    tmpList.Add(tmpIcon);
                }
            }

            // The array is rebuilt only when at least one new entry was read; existing entries
            // keep their order and new ones follow in file order.
            if (tmpList.Count > 0)
            {
                List<system_setup_icons> tmpArr = new List<system_setup_icons>();
                for (int i = 0; i < DataManager.s_system_setup_icons.Length; ++i)
                {
                    tmpArr.Add(DataManager.s_system_setup_icons[i]);
                }

                for (int i = 0; i < tmpList.Count; ++i)
                {
                    tmpArr.Add(tmpList[i]);
                }

                DataManager.s_system_setup_icons = tmpArr.ToArray();
            }

            tmpReader.Close();
            tmpMS.Close();

            tmpReader = null;
            tmpMS = null;

        }
        catch (IOException)
        {
            // A truncated file throws EndOfStreamException, an IOException, and lands here; fields
            // already overwritten in existing entries stay changed, while collected new entries
            // are dropped.
            Debug.Log("Read Artiface bytesFiles ERROR");
            return;
        }
    }

}
