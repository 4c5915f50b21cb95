/*
 * Parses a binary skill-effect table from a TextAsset into EffectFileMessage records and serves
 * them by key from one shared instance. InitSkillEffect must run before any lookup, because it
 * fills the dictionary that GetAllBuildData, GetBuildDataCount, GetSkillEffectData and
 * MatchingSkillEffect all read. Each record holds a list of steps. Each step holds a self-side
 * effect block and an enemy-side effect block, each with its own item list. Strings are read
 * through DataManager.ReadStringFrombytesFile, so the byte layout depends on that helper's
 * encoding as well as on the field order here.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
public class SkillEffectDataManager
{
    private static SkillEffectDataManager _instance;
    /// <summary>
    /// Keyed by each record's mName value read from the file, not by its sequential mID.
    /// </summary>
    private Dictionary<int, EffectFileMessage> m_SkillEffectDatas = new Dictionary<int,EffectFileMessage>();
    /// <summary>
    /// Lazily creates the single shared instance on first call, so data loaded through it is
    /// visible to every later caller.
    /// </summary>
    public static SkillEffectDataManager Instance()
    {
        if (_instance == null)
        {
            _instance = new SkillEffectDataManager() as SkillEffectDataManager;
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(SkillEffectDataManager) + " as singleton!");
            }
        }
        return _instance;
    }
    /// <summary>
    /// Returns the live dictionary, so a caller that modifies it changes the shared table.
    /// </summary>
    public Dictionary<int, EffectFileMessage> GetAllBuildData()
    {
        return m_SkillEffectDatas;
    }
    public int GetBuildDataCount()
    {
        return m_SkillEffectDatas.Count;
    }
    /// <summary>
    /// Indexes directly, so an unknown ID throws KeyNotFoundException; MatchingSkillEffect is the
    /// lookup that returns null instead.
    /// </summary>
    public EffectFileMessage GetSkillEffectData(int _ID)
    {
        return m_SkillEffectDatas[_ID];
    }
    public EffectFileMessage MatchingSkillEffect(int EffectID)
    {
        if (m_SkillEffectDatas.ContainsKey(EffectID))
            return m_SkillEffectDatas[EffectID];
        else
            return null;
    }

    /// <summary>
    /// Reads a 16-bit record count, then that many records back to back. Every field is read in a
    /// fixed order, so the order here must match the file byte for byte. A truncated file raises
    /// EndOfStreamException, which is an IOException and is only logged; the records parsed before
    /// the error stay in the dictionary.
    /// </summary>
    public void InitSkillEffect(TextAsset _Txt)
    {
        MemoryStream MStream = null;
        BinaryReader BinearyReader = null;
        try
        {
            MStream = new MemoryStream(_Txt.bytes);
            BinearyReader = new BinaryReader(MStream);
            int nMaxvalue = BinearyReader.ReadInt16();
            string strAll = string.Empty;
            for (int i = 0; i < nMaxvalue; ++i)
            {
                EffectFileMessage mssage = new EffectFileMessage();
                // mID is only the 1-based position in the file, so the first record gets 1. The
                // dictionary key below is mName instead.
                mssage.mID = i + 1;
                mssage.mName = BinearyReader.ReadInt32();
                mssage.mDrak = BinearyReader.ReadBoolean();
                mssage.mDrakValue = BinearyReader.ReadSingle();
                mssage.mDrakStartTime = BinearyReader.ReadSingle();
                mssage.mDrakContinuTime = BinearyReader.ReadSingle();
                mssage.mSkillAttackType = (EffectSkillType)BinearyReader.ReadByte();
                mssage.mSkillType = (SkillType)BinearyReader.ReadByte();
                mssage.mMoveStep = BinearyReader.ReadByte();
                mssage.mSpaceTime = BinearyReader.ReadSingle();
                

                // The step count is a 32-bit value, unlike the 16-bit record count at the head of
                // the file.
                int StepCount = BinearyReader.ReadInt32();
                for (int step = 0; step < StepCount; step++)
                {
                    StepMessage tmpmessage = new StepMessage();
                    tmpmessage.mEndType = (EffectEndType)BinearyReader.ReadByte();
                    tmpmessage.mEndTime = BinearyReader.ReadSingle();
                    tmpmessage.createType = (EffectHurtType)BinearyReader.ReadByte();
                    tmpmessage.mSelftEffect.action = DataManager.ReadStringFrombytesFile(BinearyReader, true);
                    
                       tmpmessage.mSelftEffect.loop = BinearyReader.ReadBoolean();
                       // Both counts are read before either list. The stream holds the effect
                       // count, then the time count, then all time items, then all effect items,
                       // so the time loop must run first even though its count comes second.
                       int nEffectCount = BinearyReader.ReadInt32();
                       int nTimeCount = BinearyReader.ReadInt32();
                       for (int t = 0; t < nTimeCount; ++t)
                       {
                           TimeItem TItem = new TimeItem();
                           TItem.startTime = BinearyReader.ReadSingle();
                           TItem.endTime = BinearyReader.ReadSingle();
                           TItem.timePer = BinearyReader.ReadSingle();
                           tmpmessage.mSelftEffect.timelist.Add(TItem);
                       }
                       // Self-side items carry mHitType, mHurtWave and mShakeCamera between
                       // mAction and mDelayResTime. Enemy-side items below lack these three
                       // fields, so the two item layouts are not interchangeable.
                       for (int j = 0; j < nEffectCount; ++j)
                       {
                           EffectItem EItem = new EffectItem();
                           EItem.mEffectName = DataManager.ReadStringFrombytesFile(BinearyReader, true);
                           EItem.mEffectType = (EffectMoveType)BinearyReader.ReadByte();
                           EItem.mShowPart = (EffectPos)BinearyReader.ReadByte();
                           EItem.mStartTime = BinearyReader.ReadSingle();
                           EItem.mDurationTime = BinearyReader.ReadSingle();
                           EItem.mLoop = BinearyReader.ReadBoolean();
                           EItem.mFollower = BinearyReader.ReadBoolean();
                           EItem.mAction = BinearyReader.ReadBoolean();
                           EItem.mHitType = (SkillHitType)BinearyReader.ReadByte();
                           EItem.mHurtWave = BinearyReader.ReadInt32();
                           EItem.mShakeCamera = BinearyReader.ReadSingle();
                           EItem.mDelayResTime = BinearyReader.ReadSingle();
                           EItem.mAngle = BinearyReader.ReadSingle();
                           EItem.mSoundName = DataManager.ReadStringFrombytesFile(BinearyReader, true);
                           EItem.mSoundStartTime = BinearyReader.ReadSingle();
                           EItem.mSoundLoop = BinearyReader.ReadBoolean();
                           tmpmessage.mSelftEffect.list.Add(EItem);
                       }
                    

                    // The enemy block has no time list. Its layout is action string, loop flag,
                    // item count, then items.
                    tmpmessage.mEnemyEffect.action = DataManager.ReadStringFrombytesFile(BinearyReader, true);
                    tmpmessage.mEnemyEffect.loop = BinearyReader.ReadBoolean();
                    // Reuses nEffectCount from the self block; the value is overwritten here
                    // before it is used.
                    nEffectCount = BinearyReader.ReadInt32();
                    for (int j = 0; j < nEffectCount; ++j)
                    {
                        EffectItem EItem = new EffectItem();
                        EItem.mEffectName = DataManager.ReadStringFrombytesFile(BinearyReader, true);
                        EItem.mEffectType = (EffectMoveType)BinearyReader.ReadByte();
                        EItem.mShowPart = (EffectPos)BinearyReader.ReadByte();
                        EItem.mStartTime = BinearyReader.ReadSingle();
                        EItem.mDurationTime = BinearyReader.ReadSingle();
                        EItem.mLoop = BinearyReader.ReadBoolean();
                        EItem.mFollower = BinearyReader.ReadBoolean();
                        EItem.mAction = BinearyReader.ReadBoolean();
                        EItem.mDelayResTime = BinearyReader.ReadSingle();
                        EItem.mAngle = BinearyReader.ReadSingle();
                        EItem.mSoundName = DataManager.ReadStringFrombytesFile(BinearyReader, true);
                        EItem.mSoundStartTime = BinearyReader.ReadSingle();
                        EItem.mSoundLoop = BinearyReader.ReadBoolean();
                        tmpmessage.mEnemyEffect.list.Add(EItem);
                    }
                    mssage.mSteps.Add(tmpmessage);
                }
                // Indexer assignment, so a later record with the same mName replaces an earlier
                // one instead of throwing.
                m_SkillEffectDatas[mssage.mName] = mssage;
            }
            BinearyReader.Close();
            MStream.Close();
            BinearyReader = null;
            MStream = null;
        }
        catch (System.IO.IOException ex)
        {
            // Only IOException and its subclasses, such as end-of-stream on a short file, land
            // here. Other exceptions propagate to the caller.
            Debug.Log("Read SkillEffect bytesFiles ERROR");
        }
    } 
}
