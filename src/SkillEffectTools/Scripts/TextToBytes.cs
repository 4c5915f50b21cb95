/*
 * Converts a tab-separated skill-effect table into a packed binary config file. ExportSkillEffect
 * finds a Data folder beside the project's Assets folder and reads each row of the text table
 * through Tools.GetInfoFormPath. It walks each row's columns with a running index and writes every
 * parsed value in order through the Write*ToBinaryFile helpers. Those helpers share the static
 * m_BinaryFile writer, so they only work after ExportSkillEffect opens it and before
 * ClosetBinaryFile closes and clears it. The output holds no field names or offsets, so a reader
 * must consume the values in exactly this order and with these sizes.
 */
using UnityEngine;
using System.Collections.Generic;

using System.IO;
using System.Text;


public class TextToBytes : MonoBehaviour
{

    /// <summary>
    /// Static stream and writer shared by every write helper; they are set only while an export
    /// runs and are reset to null afterwards.
    /// </summary>
    private static FileStream m_BinaryFileStream;
    private static BinaryWriter m_BinaryFile;

    #region check File
    /// <summary>
    /// Reports whether a file exists at the given path; the message argument plays no part in the
    /// result.
    /// </summary>
    private static bool CheckFileExist(string m_Path, string m_Message)
    {
        if (!File.Exists(m_Path))
        {
            return false;
        }
        return true;
    }
    #endregion

    #region Export SkillEffect
    public static void ExportSkillEffect()
    {
        // In the editor Application.dataPath is the Assets folder, so dropping its last segment
        // gives the project root: "/Game/Assets" splits into "", "Game" and "Assets" and is
        // rebuilt as "/Game/", which makes the input path "/Game/Data/123.txt".
        string m_CurrentDirectory = Application.dataPath;
        string[] m_CurrentDirectoryAry = m_CurrentDirectory.Split('/');
        m_CurrentDirectory = "";
        for (int i = 0; i < m_CurrentDirectoryAry.Length - 1; i++)
        {
            m_CurrentDirectory += (m_CurrentDirectoryAry[i] + '/');
        }

        string m_SkillEffectPath = m_CurrentDirectory + "Data/123.txt";
        // Without the input table the method returns without writing anything.
        if (CheckFileExist(m_SkillEffectPath, "不存在！"))
        {
            FileStream fileStreams = File.OpenRead(m_SkillEffectPath);
            string m_WriteSkillEffectPath = m_CurrentDirectory + "Data/SkillEffect_config.bytes";
            // An existing output file is removed first, so the new export fully replaces it.
            if (File.Exists(m_WriteSkillEffectPath))
            {
                File.Delete(m_WriteSkillEffectPath);
            }

            // Each entry of this list is one row of the table and becomes one record in the
            // output.
            List<string> m_SkillEffectList = Tools.GetInfoFormPath(m_SkillEffectPath);

            m_BinaryFileStream = new FileStream(m_WriteSkillEffectPath, FileMode.Create, FileAccess.Write);
            m_BinaryFile = new BinaryWriter(m_BinaryFileStream, System.Text.Encoding.UTF8);

            //写入skillEffect数量
            WriteShortToBinaryFile((short)m_SkillEffectList.Count);
            // The header written just before this loop stores the row count as a 2-byte short
            // through an unchecked cast, so only counts up to 32767 are kept as they are.
            for (int i = 0; i < m_SkillEffectList.Count; i++)
            {
                // Column 0 of each row is never read. The fixed fields run from column 1 to column
                // 10, column 11 is skipped, and the repeated blocks start at column 12.
                string[] mSkillEffectStrList = m_SkillEffectList[i].Split('\t');   //读取每一行
                if (mSkillEffectStrList == null)
                {
                    continue;
                }
                //写入skillEffectID
                int currentSkillEffectID = int.Parse(mSkillEffectStrList[1]);
                WriteInitToBinaryFile(currentSkillEffectID);

                //写入是否循环
                bool currentIsLoop = (int.Parse(mSkillEffectStrList[2]) == 0 ? false : true);
                // Flags in the fixed part of the row count as true for any nonzero number.
                WriteBoolenToBinaryFile(currentIsLoop);

                //写入攻防
                float currentSelfOffence = float.Parse(mSkillEffectStrList[3].Trim());
                WriteFloatToBinaryFile(currentSelfOffence);

                float currentSelfDefend = float.Parse(mSkillEffectStrList[4].Trim());
                WriteFloatToBinaryFile(currentSelfDefend);

                float currentEnemyDefend = float.Parse(mSkillEffectStrList[5].Trim());
                WriteFloatToBinaryFile(currentEnemyDefend);

                //写入结束类型
                byte currentEndType = byte.Parse(mSkillEffectStrList[6]);
                // byte.Parse accepts only 0 to 255; any other value throws and stops the export at
                // that column.
                WriteByteToBinaryFile(currentEndType);

                //写入伤害类型
                byte createType = byte.Parse(mSkillEffectStrList[7]);
                WriteByteToBinaryFile(createType);

                //特效循环与否
                byte FightingSkillEffectLoop = byte.Parse(mSkillEffectStrList[8]);
                WriteByteToBinaryFile(FightingSkillEffectLoop);

                //结束时间
                float currentEndTime = float.Parse(mSkillEffectStrList[9].Trim());
                WriteFloatToBinaryFile(currentEndTime);

                int selfEffeectListCount = int.Parse(mSkillEffectStrList[10].Trim());
                // This count sets how many blocks follow in the same row, and currentIndex is
                // carried from one block to the next.
                WriteInitToBinaryFile(selfEffeectListCount);

                // Each block uses 8 leading columns (three values, one skipped column, a string, a
                // flag and two counts), then 3 per time item, 16 per first-list item, 4 more
                // (skip, string, flag, count), 13 per second-list item and one trailing skip. For
                // example, a block starting at 12 with one time item and empty item lists reads
                // 12–14, skips 15, reads 16–22, skips 23, reads 24–26 and skips 27, so the next
                // block starts at 28.
                int currentIndex = 12;
                for (int j = 0; j < selfEffeectListCount; j++)
                {
                    byte startTime = byte.Parse(mSkillEffectStrList[currentIndex]);
                    currentIndex++;
                    WriteByteToBinaryFile(startTime);

                    float endTime = float.Parse(mSkillEffectStrList[currentIndex]);
                    currentIndex++;
                    WriteFloatToBinaryFile(endTime);

                    byte per = byte.Parse(mSkillEffectStrList[currentIndex]);
                    currentIndex++;
                    WriteByteToBinaryFile(per);

                    // Skips one column without reading it, so the string comes from the column
                    // after it.
                    currentIndex++;
                    string roleName = mSkillEffectStrList[currentIndex].Trim();
                    currentIndex++;
                    WriteStringToBinaryFile(roleName);

                    // Like the header flag, this block flag is true for any nonzero number.
                    bool currentLoop = ((int.Parse(mSkillEffectStrList[currentIndex].Trim()) == 0) ? false : true);
                    currentIndex++;
                    WriteBoolenToBinaryFile(currentLoop);

                    // The effect-item count is written before the time-item count, but the time
                    // items are read and written first. A reader must keep both counts and consume
                    // the lists in that order.
                    int currentEffectItemListCount = int.Parse(mSkillEffectStrList[currentIndex].Trim());
                    currentIndex++;
                    WriteInitToBinaryFile(currentEffectItemListCount);

                    int currentTimeItemListCount = int.Parse(mSkillEffectStrList[currentIndex].Trim());
                    currentIndex++;
                    WriteInitToBinaryFile(currentTimeItemListCount);
                    //写入角色TimeItem列表
                    if (currentTimeItemListCount > 0)
                    {
                        for (int k = 0; k < currentTimeItemListCount; k++)
                        {
                            // Each time item is three floats taken from consecutive columns:
                            // start, end and rate.
                            float timeItemStartTime = float.Parse(mSkillEffectStrList[currentIndex].Trim());
                            currentIndex++;
                            WriteFloatToBinaryFile(timeItemStartTime);
                            float timeItemendTime = float.Parse(mSkillEffectStrList[currentIndex].Trim());
                            currentIndex++;
                            WriteFloatToBinaryFile(timeItemendTime);
                            float timeItemPer = float.Parse(mSkillEffectStrList[currentIndex].Trim());
                            currentIndex++;
                            WriteFloatToBinaryFile(timeItemPer);
                        }
                    }
                    //写入角色EffectItem列表
                    if (currentEffectItemListCount > 0)
                    {
                        // Each item in this first list takes 16 columns. Strings are written as a
                        // length plus UTF-8 bytes, so their size in the output depends on the
                        // text.
                        for (int k = 0; k < currentEffectItemListCount; k++)
                        {
                            string currentEffectName = mSkillEffectStrList[currentIndex].Trim();
                            currentIndex++;
                            WriteStringToBinaryFile(currentEffectName);

                            byte currentEffectType = byte.Parse(mSkillEffectStrList[currentIndex].Trim());
                            currentIndex++;
                            WriteByteToBinaryFile(currentEffectType);

                            byte currentShowPart = byte.Parse(mSkillEffectStrList[currentIndex].Trim());
                            currentIndex++;
                            WriteByteToBinaryFile(currentShowPart);

                            float currentStartTime = float.Parse(mSkillEffectStrList[currentIndex].Trim());
                            currentIndex++;
                            WriteFloatToBinaryFile(currentStartTime);

                            float currentDurationTime = float.Parse(mSkillEffectStrList[currentIndex].Trim());
                            currentIndex++;
                            WriteFloatToBinaryFile(currentDurationTime);

                            // Per-item flags are true only for exactly 1, so 2 or -1 give false,
                            // unlike the nonzero rule used for the block and header flags.
                            bool currentEffectLoop = ((int.Parse(mSkillEffectStrList[currentIndex].Trim()) != 1) ? false : true);
                            currentIndex++;
                            WriteBoolenToBinaryFile(currentEffectLoop);

                            bool currentFollower = ((int.Parse(mSkillEffectStrList[currentIndex].Trim()) != 1) ? false : true);
                            currentIndex++;
                            WriteBoolenToBinaryFile(currentFollower);

                            bool currentActorAnimLoop = ((int.Parse(mSkillEffectStrList[currentIndex].Trim()) != 1) ? false : true);
                            currentIndex++;
                            WriteBoolenToBinaryFile(currentActorAnimLoop);

                            byte hitType = byte.Parse(mSkillEffectStrList[currentIndex].Trim());
                            currentIndex++;
                            WriteByteToBinaryFile(hitType);

                            // Only this first list carries the hit type and this 4-byte hurt-wave
                            // int.
                            int hurtWave = int.Parse(mSkillEffectStrList[currentIndex].Trim());
                            currentIndex++;
                            WriteInitToBinaryFile(hurtWave);

                            float shakeCamera = float.Parse(mSkillEffectStrList[currentIndex].Trim());
                            currentIndex++;
                            WriteFloatToBinaryFile(shakeCamera);

                            float delayResTime = float.Parse(mSkillEffectStrList[currentIndex].Trim());
                            currentIndex++;
                            WriteFloatToBinaryFile(delayResTime);

                            float angle = float.Parse(mSkillEffectStrList[currentIndex].Trim());
                            currentIndex++;
                            WriteFloatToBinaryFile(angle);

                            string soundName = mSkillEffectStrList[currentIndex].Trim();
                            currentIndex++;
                            WriteStringToBinaryFile(soundName);

                            float soundStartTime = float.Parse(mSkillEffectStrList[currentIndex].Trim());
                            currentIndex++;
                            WriteFloatToBinaryFile(soundStartTime);

                            bool soundLoop = ((int.Parse(mSkillEffectStrList[currentIndex].Trim()) != 1) ? false : true);
                            currentIndex++;
                            WriteBoolenToBinaryFile(soundLoop);
                        }
                    }

                    // Skips one column, then reads the block's second part: a string, a
                    // nonzero-is-true flag and the item count for the second list.
                    currentIndex++;
                    roleName = mSkillEffectStrList[currentIndex].Trim();
                    currentIndex++;
                    WriteStringToBinaryFile(roleName);

                    currentLoop = ((int.Parse(mSkillEffectStrList[currentIndex].Trim()) == 0) ? false : true);
                    currentIndex++;
                    WriteBoolenToBinaryFile(currentLoop);

                    currentEffectItemListCount = int.Parse(mSkillEffectStrList[currentIndex].Trim());
                    currentIndex++;
                    WriteInitToBinaryFile(currentEffectItemListCount);

                    if (currentEffectItemListCount > 0)
                    {
                        // Items in this second list take 13 columns with no hit type, hurt wave or
                        // sound name. The angle column is written here as a string rather than a
                        // float, so a reader must use this layout for these items.
                        for (int k = 0; k < currentEffectItemListCount; k++)
                        {
                            string currentEffectName = mSkillEffectStrList[currentIndex].Trim();
                            currentIndex++;
                            WriteStringToBinaryFile(currentEffectName);

                            byte currentEffectType = byte.Parse(mSkillEffectStrList[currentIndex].Trim());
                            currentIndex++;
                            WriteByteToBinaryFile(currentEffectType);

                            byte currentShowPart = byte.Parse(mSkillEffectStrList[currentIndex].Trim());
                            currentIndex++;
                            WriteByteToBinaryFile(currentShowPart);

                            float currentStartTime = float.Parse(mSkillEffectStrList[currentIndex].Trim());
                            currentIndex++;
                            WriteFloatToBinaryFile(currentStartTime);

                            float currentDurationTime = float.Parse(mSkillEffectStrList[currentIndex].Trim());
                            currentIndex++;
                            WriteFloatToBinaryFile(currentDurationTime);

                            bool currentEffectLoop = ((int.Parse(mSkillEffectStrList[currentIndex].Trim()) != 1) ? false : true);
                            currentIndex++;
                            WriteBoolenToBinaryFile(currentEffectLoop);

                            bool currentFollower = ((int.Parse(mSkillEffectStrList[currentIndex].Trim()) != 1) ? false : true);
                            currentIndex++;
                            WriteBoolenToBinaryFile(currentFollower);

                            bool currentActorAnimLoop = ((int.Parse(mSkillEffectStrList[currentIndex].Trim()) != 1) ? false : true);
                            currentIndex++;
                            WriteBoolenToBinaryFile(currentActorAnimLoop);
                            float shakeCamera = float.Parse(mSkillEffectStrList[currentIndex].Trim());
                            currentIndex++;
                            WriteFloatToBinaryFile(shakeCamera);

                            float delayResTime = float.Parse(mSkillEffectStrList[currentIndex].Trim());
                            currentIndex++;
                            WriteFloatToBinaryFile(delayResTime);

                            string angle = mSkillEffectStrList[currentIndex].Trim();
                            currentIndex++;
                            WriteStringToBinaryFile(angle);

                            float soundStartTime = float.Parse(mSkillEffectStrList[currentIndex].Trim());
                            currentIndex++;
                            WriteFloatToBinaryFile(soundStartTime);

                            bool soundLoop = ((int.Parse(mSkillEffectStrList[currentIndex].Trim()) != 1) ? false : true);
                            currentIndex++;
                            WriteBoolenToBinaryFile(soundLoop);
                        }
                    }
                    // Skips the column that ends the block, so the next block starts at the right
                    // index.
                    currentIndex++;
                }
            }
            // Closes the input stream and then the output writer; the output file is only fully
            // written once the writer and its stream are closed.
            fileStreams.Close();
            ClosetBinaryFile();
        }
    }
    #endregion

    /// <summary>
    /// Writes a 4-byte int length followed by the raw UTF-8 bytes, not BinaryWriter's own
    /// variable-length prefix. "abc" becomes 3 and then three bytes, and an empty string is just a
    /// length of 0.
    /// </summary>
    private static void WriteStringToBinaryFile(string m_Contents)
    {
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(m_Contents);
        m_BinaryFile.Write(bytes.Length);
        m_BinaryFile.Write(bytes);
    }

    /// <summary>
    /// Each helper writes one value through the shared writer: a bool takes 1 byte, a short 2, an
    /// int 4 and a float 4, all little-endian.
    /// </summary>
    private static void WriteBoolenToBinaryFile(bool m_value)
    {
        m_BinaryFile.Write(m_value);
    }

    private static void WriteShortToBinaryFile(short m_value)
    {
        m_BinaryFile.Write(m_value);
    }

    private static void WriteByteToBinaryFile(byte m_value)
    {
        m_BinaryFile.Write(m_value);
    }

    private static void WriteInitToBinaryFile(int m_value)
    {
        m_BinaryFile.Write(m_value);
    }

    private static void WriteFloatToBinaryFile(float m_value)
    {
        m_BinaryFile.Write(m_value);
    }

    /// <summary>
    /// A char is written as its UTF-8 bytes, following the encoding given to the writer.
    /// </summary>
    private static void WriteCharToBinaryFile(char m_value)
    {
        m_BinaryFile.Write(m_value);
    }

    /// <summary>
    /// Closing the writer also closes its stream. Both fields are set to null, so any later helper
    /// call fails until a new export opens them again.
    /// </summary>
    private static void ClosetBinaryFile()
    {
        m_BinaryFile.Close();
        m_BinaryFileStream.Close();
        m_BinaryFile = null;
        m_BinaryFileStream = null;
    }

}
