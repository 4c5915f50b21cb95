/*
 * Loads the tutorial guide table from a binary asset into steps grouped by guide type, plus a
 * fixed run of first-purchase reward entries, and serves both through a lazily created shared
 * instance. Init must run before GetGuideByType or SetGuide, which index the dictionary directly.
 * SetGuide rewrites fields of an already loaded step in place, so every later reader of that Guide
 * sees the change.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.IO;

/// <summary>
/// One first-purchase reward: a type code, an item ID and a count kept as the raw string from the
/// file.
/// </summary>
public class FirstPayGood
{
    public short mType;
    public int mID;
    public string mCount;
}

public class GuideDataManager
{
    /// <summary>
    /// Steps keyed by guide type cast to short; each Guide gathers its steps in file order.
    /// </summary>
    Dictionary<short, Guide> m_GuideDatas = new Dictionary<short, Guide>();

    List<FirstPayGood> m_FirstPayGoods = new List<FirstPayGood>();

    static GuideDataManager _instance;

    // 获得单件
    public static GuideDataManager Instance()
    {
        if (_instance == null)
        {
            _instance = new GuideDataManager();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(GuideDataManager) + " as singleton!");
            }
        }
        return _instance;
    }

    public Guide GetGuideByType(GuideType type)
    {
        return m_GuideDatas[(short)type];
    }

    public void SetGuide(GuideType type, string TargetPath, string talkinfo, GuideSpecailTalkingType TalkingType)
    {
        // Only the first step of the guide is changed; an unloaded type throws
        // KeyNotFoundException.
        GuideData tmpData = m_GuideDatas[(short)type].mDatas[0];
        tmpData.mTargetPath = TargetPath;
        tmpData.mSpecialTalking = talkinfo;
        tmpData.mSpectialTalkingType = TalkingType;
    }

    public List<FirstPayGood> GetFirstPayGoods()
    {
        return m_FirstPayGoods;
    }

    public void Init(TextAsset _Txt)
    {
        MemoryStream tmpMS = null;
        BinaryReader tmpReader = null;

        try
        {
            tmpMS = new MemoryStream(_Txt.bytes);
            tmpReader = new BinaryReader(tmpMS);

            // The step count is an Int16 here, unlike the Int32 counts of other tables, and every
            // field below is read in file order, so none can be skipped or reordered.
            short gByteCount = tmpReader.ReadInt16();
            for (int i = 0; i < gByteCount; ++i)
            {
                GuideData tmpGuideData = new GuideData();
                tmpGuideData.mIndex = (GuideType)tmpReader.ReadByte();
                tmpGuideData.mTargetPath = DataManager.ReadStringFrombytesFile(tmpReader);
                tmpGuideData.mShowFiger = tmpReader.ReadBoolean();
                tmpGuideData.mShowTalk = tmpReader.ReadBoolean();
                // The flag is still read so the stream stays aligned, but the stored value is
                // always false.
                tmpGuideData.mShowTalk = false;
                tmpGuideData.mIsForce = tmpReader.ReadBoolean();
                tmpGuideData.mInfo = DataManager.ReadStringFrombytesFile(tmpReader);
                tmpGuideData.mTouchType = (GuideTouchType)tmpReader.ReadByte();
                tmpGuideData.mTouchMethodID = tmpReader.ReadInt16();
                tmpGuideData.mTouchName = DataManager.ReadStringFrombytesFile(tmpReader);
                tmpGuideData.mDelayStartTime = tmpReader.ReadSingle();
                tmpGuideData.mArrowOrientation = (GuideArrowOrientation)tmpReader.ReadByte();
                tmpGuideData.mArrowType = (GuideArrowType)tmpReader.ReadByte();
                tmpGuideData.mSendProtoMessage = tmpReader.ReadBoolean();
                tmpGuideData.mOpenMemu = tmpReader.ReadBoolean();
                tmpGuideData.mOtherEvent = DataManager.ReadStringFrombytesFile(tmpReader);
                tmpGuideData.mVoice = DataManager.ReadStringFrombytesFile(tmpReader);
                tmpGuideData.mSpecialTalking = DataManager.ReadStringFrombytesFile(tmpReader);
                tmpGuideData.mSpectialTalkingType = (GuideSpecailTalkingType)tmpReader.ReadByte();

                // Steps sharing a guide type are appended to the same Guide, so their order is the
                // order in the file.
                if (m_GuideDatas.ContainsKey((short)tmpGuideData.mIndex))
                {
                    m_GuideDatas[(short)tmpGuideData.mIndex].mDatas.Add(tmpGuideData);
                }
                else
                {
                    Guide tmpGuide = new Guide();
                    tmpGuide.mDatas.Add(tmpGuideData);
                    m_GuideDatas.Add((short)tmpGuideData.mIndex, tmpGuide);
                }
            }

            // This count only advances the stream; the loop below always reads exactly twelve
            // entries.
            gByteCount = tmpReader.ReadInt16();
            for (int i = 0; i < 12; ++i)
            {
                short tmpType = tmpReader.ReadInt16();
                int id = tmpReader.ReadInt32();

                // An ID of -1 marks an empty slot: its count string is still read and discarded so
                // the next entry starts at the right byte.
                if (id != -1)
                {
                    FirstPayGood tmpGood = new FirstPayGood();
                    tmpGood.mType = tmpType;
                    tmpGood.mID = id;
                    tmpGood.mCount = DataManager.ReadStringFrombytesFile(tmpReader);
                    m_FirstPayGoods.Add(tmpGood);
                }
                else
                {
                    DataManager.ReadStringFrombytesFile(tmpReader);
                }
            }

            Debug.Log(m_FirstPayGoods.Count);
            tmpReader.Close();
            tmpMS.Close();

            tmpReader = null;
            tmpMS = null;
        }
        catch (IOException)
        {
            // Logged for any IOException, including a truncated file; steps read before the
            // failure stay loaded.
            Debug.Log("Read Build bytesFiles ERROR");
            return;
        }
    }

}
