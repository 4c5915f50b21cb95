/*
 * Keeps a replay of a battle for up to three parallel round streams (index 0, 1 and 2). Each
 * stream has its own list of rounds, its own playback step and its own six-slot enemy lineup, and
 * all streams share one own-side lineup. Rounds are appended with SaveRound, and after InitStep
 * resets the steps they are read back in order with GetCurRound and NextRound. The same singleton
 * also runs the comment and praise exchange for the current video: each Send method queues an HTTP
 * message carrying m_curVedioID, and the matching Parse method applies the reply to m_TextList,
 * the UI flags and a popup.
 */
using System;
using UnityEngine;
using arena;
using System.Collections.Generic;

/// <summary>
/// One recorded round, held as plain data. RefreshAutoSkill and RefreshSkillIDforAuto use the sign
/// of skillID to carry the on/off state of skill 13044 alongside skill 13041.
/// </summary>
public class BattleRoundRecord
{
    public int skillID;
    public int attackerIndex;
    public int defenderIndex;
    public int randomSeed;
    public int area;
	
	public BattleRoundRecord()
	{
	}

    /// <summary>
    /// Decodes the sign for skillID 13041 or -13041: sets m_InAuto on the attacker's skill 13044 to
    /// true when the ID is negative and false when positive, then stores the positive ID. Example:
    /// -13041 turns m_InAuto on and leaves 13041. Any other ID is left untouched.
    /// </summary>
    public void RefreshAutoSkill(ActorControler pAttacker)
    {
        if (Math.Abs(skillID) == 13041)
        {
            SkillBase pSkill = pAttacker.m_Info.GetSkillByID(13044);
            if (pSkill != null)
            {
                if(skillID<0)
                    pSkill.m_InAuto = true;
                else
                    pSkill.m_InAuto = false;
            }
            skillID = 13041;
        }
    }

    /// <summary>
    /// The reverse of RefreshAutoSkill: a positive 13041 becomes -13041 when the attacker has skill
    /// 13044 with m_InAuto set, so decoding that round later restores the state.
    /// </summary>
    public void RefreshSkillIDforAuto(ActorControler pAttacker)
    {
        if(skillID == 13041)
        {
            SkillBase pSkill = pAttacker.m_Info.GetSkillByID(13044);
            if(pSkill!=null && pSkill.m_InAuto)
            {
                skillID = -13041;
            }
        }
    }
}

/// <summary>
/// Holds one replay. The three round lists and the three enemy lineups are parallel streams chosen
/// by the same index in BattleRecordManager, while the own-side lineup is shared.
/// </summary>
public class BattleRecord
{
	public string m_BattleScene;
	public NList<BattleRoundRecord> m_BattleRounds = new NList<BattleRoundRecord>();
	public NList<BattleRoundRecord> m_BattleRounds1 = new NList<BattleRoundRecord>();
	public NList<BattleRoundRecord> m_BattleRounds2 = new NList<BattleRoundRecord>();

	/// <summary>
	/// Six slots per side, which BattleRecordManager indexes by position 0 to 5 without range
	/// checks.
	/// </summary>
	public LevelSelectData[] LineUpSelfData = new LevelSelectData[6];
	public LevelSelectData[] LineUpEnemyData = new LevelSelectData[6];
	public LevelSelectData[] LineUpEnemyData1 = new LevelSelectData[6];
	public LevelSelectData[] LineUpEnemyData2 = new LevelSelectData[6];

	public BattleRecord()
	{
	}
}

/// <summary>
/// 战斗记录管理。
/// </summary>
public class BattleRecordManager
{
    public string m_curVedioID;
    public bool m_ShowTuZao;
    public int m_TuZaoIndex;
    public bool m_HasDianZan;
    public int m_DianZanCount;
    public string m_TuZao;
    public int m_ColorIndex;

    private static BattleRecordManager _instance;

    public static float s_RecordTime = 90f;
    /// <summary>
    /// Playback cursors for streams 0, 1 and 2; each points at the round GetCurRound returns next.
    /// </summary>
    public int m_nStep;
    public int m_nStep1;
    public int m_nStep2;
    public bool m_Winer;

    public List<BattleVideoCommentItem> m_TextList;//视频图灾的list
	private BattleRecord m_Record = new BattleRecord();
    /// <summary>
    /// Advances the index before reading and wraps to 0 after the last entry, so m_TextList must be
    /// set and non-empty. With three comments and the index at 0 after ClearAllTuZao, calls return
    /// entry 1, then 2, then 0.
    /// </summary>
    public BattleVideoCommentItem GetNexTuZao()
    {
        ++m_TuZaoIndex;
        if (m_TuZaoIndex > (m_TextList.Count - 1))
            m_TuZaoIndex = 0;
        return m_TextList[m_TuZaoIndex];
    }

    public void InitCurTuZao()
    { }

    /// <summary>
    /// Cycles m_ColorIndex through 0 to 7, the range GetColor maps to distinct colors.
    /// </summary>
    public void AddColor()
    {
        ++m_ColorIndex;
        if (m_ColorIndex > 7)
            m_ColorIndex = 0;
    }

    public Color GetBattleColor()
    {
        return GetColor(m_ColorIndex);
    }

    /// <summary>
    /// Any index outside 0 to 7 falls back to white, the same as 0.
    /// </summary>
    public Color GetColor(int i)
    {
        if (i == 0)
            return Color.white;
        else if (i == 1)
            return Color.red;
        else if (i == 2)
            return Color.blue;
        else if (i == 3)
            return new Color(0.92f, 0.63f, 0.168f);
        else if (i == 4)
            return Color.yellow;
        else if (i == 5)
            return Color.magenta;
        else if (i == 6)
            return Color.cyan;
        else if (i == 7)
            return new Color(0.92f, 0.168f, 0.9f);
        else
            return Color.white;
    }

    /// <summary>
    /// Creates the single shared instance on first use; later calls return that same object.
    /// </summary>
    public static BattleRecordManager Instance()
    {
        if (null == _instance)
        {
            _instance = Activator.CreateInstance<BattleRecordManager>();
            if (null == _instance)
            {
                Debug.LogError("Failed to create the instance of " + typeof(BattleRecordManager) + " as singleton!");
            }
        }

        return _instance;
    }

    /// <summary>
    /// Empties only the round lists. Lineups and steps are reset separately by ClearAllLineUpData
    /// and InitStep.
    /// </summary>
    public void Init()
    {
        m_Record.m_BattleRounds.Clear();
        m_Record.m_BattleRounds1.Clear();
        m_Record.m_BattleRounds2.Clear();
    }

    public void InitStep()
    {
        m_nStep = m_nStep1 = m_nStep2 = 0;
    }

    /// <summary>
    /// Index 1 and 2 select the extra streams, and every other value, negatives included, falls
    /// back to stream 0. GetCurStep, NextRound and GetotherDatas use the same mapping.
    /// </summary>
    public NList<BattleRoundRecord> GetRoundList(int index = 0)
    {
        if (index == 1)
            return m_Record.m_BattleRounds1;
        else if (index == 2)
            return m_Record.m_BattleRounds2;

        return m_Record.m_BattleRounds;
    }

    public string GetSceneName()
    {
        return m_Record.m_BattleScene;
    }

    public void SetSeneName(string name)
    {
        m_Record.m_BattleScene = name;
    }

    public void SaveRound(int index, BattleRoundRecord round)
    {
        GetRoundList(index).Add(round);
    }

    public int GetCurStep(int index)
    {
        if (1 == index)
            return m_nStep1;
        else if (2 == index)
            return m_nStep2;

        return m_nStep;
    }

    /// <summary>
    /// Returns null once the stream's step has passed its last round, which marks the end of
    /// playback. Example: with 3 rounds saved and the step at 3, 3 &gt; 2 gives null; at step 2 the
    /// last round is returned.
    /// </summary>
    public BattleRoundRecord GetCurRound(int index)
    {
        int size = GetRoundList(index).size;
        if (size <= 0)
            return null;
        if (GetCurStep(index) > size - 1)
            return null;

        return GetRoundList(index)[GetCurStep(index)];
    }

    /// <summary>
    /// Moves the cursor without checking the list size, so GetCurRound is what detects the end.
    /// </summary>
    public void NextRound(int index)
    {
        if (1 == index)
            ++m_nStep1;
        else if (2 == index)
            ++m_nStep2;
        else
            ++m_nStep;
    }

    public LevelSelectData[] GetSelfDatas()
    {
        return m_Record.LineUpSelfData;
    }

    public LevelSelectData[] GetotherDatas(int index)
    {
        if (1 == index)
            return m_Record.LineUpEnemyData1;
        else if (2 == index)
            return m_Record.LineUpEnemyData2;

        return m_Record.LineUpEnemyData;
    }

    public LevelSelectData GetSelfData(int pos)
    {
        return m_Record.LineUpSelfData[pos];
    }

    public LevelSelectData GetEnemyData(int index, int pos)
    {
        return GetotherDatas(index)[pos];
    }

    /// <summary>
    /// The bound 6 matches the length of all four lineup arrays.
    /// </summary>
    public void ClearAllLineUpData()
    {
        for (int i = 0; i < 6; i++)
        {
            m_Record.LineUpSelfData[i] = null;
            m_Record.LineUpEnemyData[i] = null;
            m_Record.LineUpEnemyData1[i] = null;
            m_Record.LineUpEnemyData2[i] = null;
        }
    }

    /// <summary>
    /// pos must be 0 to 5; the slot takes the pData reference and overwrites whatever was there.
    /// </summary>
    public void SetSelfData(LevelSelectData pData, int pos)
    {
        m_Record.LineUpSelfData[pos] = pData;
    }

    public void SetEnemyData(int index, LevelSelectData pData, int pos)
    {
        GetotherDatas(index)[pos] = pData;
    }

    /// <summary>
    /// Requests the comment list for m_curVedioID with command 562; the 562 response type is the
    /// one ParseGetVedioText reads.
    /// </summary>
    public void SendGetVedioText()
    {
        MessageObject msg = MessageObject.GetMessageObject();
        msg.CmdID = 562;

        C0562_BattleVideoCommentListReqMessage pReq = new C0562_BattleVideoCommentListReqMessage();
        pReq.videoId = m_curVedioID;
        msg.Obj = pReq;

        NetManger.Instance().AddHttpMsg(msg, NetType.Http_Normal);
    }

    /// <summary>
    /// On status 1, replaces m_TextList with the server's comments and, if comments are shown,
    /// raises UI flag 131072. Otherwise shows the server's info text.
    /// </summary>
    public void ParseGetVedioText(MessageObject obj)
    {
        C0562_BattleVideoCommentListRespMessage pResp = (C0562_BattleVideoCommentListRespMessage)obj.Obj;
        if (pResp.status == 1)
        {
            m_TextList = pResp.comments;
            if (m_ShowTuZao == true)
            {
                BattleUIData.Instance().SetFlag(131072, 1);
            }
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(pResp.info, null, 1f);
        }
    }

    /// <summary>
    /// Posts m_TuZao with color m_ColorIndex. m_TuZao must not change before ParseVedioText runs,
    /// because that method reads it again.
    /// </summary>
    public void SendVedioText()
    {
        MessageObject msg = MessageObject.GetMessageObject();
        msg.CmdID = 561;

        C0561_BattleVideoCommentReqMessage pReq = new C0561_BattleVideoCommentReqMessage();
        pReq.videoId = m_curVedioID;
        pReq.comment = m_TuZao;
        pReq.color = m_ColorIndex;
        msg.Obj = pReq;

        NetManger.Instance().AddHttpMsg(msg, NetType.Http_Normal);
    }

    /// <summary>
    /// On success, appends the sent text locally as an entry with self = 1 and color 0 instead of
    /// reloading the list. m_TextList must already exist, which a successful ParseGetVedioText
    /// provides.
    /// </summary>
    public void ParseVedioText(MessageObject obj)
    {
        C0561_BattleVideoCommentRespMessage pResp = (C0561_BattleVideoCommentRespMessage)obj.Obj;
        if (pResp.status == 1)
        {
            BattleVideoCommentItem item = new BattleVideoCommentItem();
            item.color = 0;
            item.self = 1;
            item.comment = m_TuZao;
            m_TextList.Add(item);
            if (m_ShowTuZao == true)
            {
                BattleUIData.Instance().SetFlag(131072, 1);
            }
            PopMsgData.Instance().ShowPopMsg(TextIndex.TUZAO1, null, 1f);
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(pResp.info, null, 1f);
        }
    }

    public void SendDianZan()
    {
        MessageObject msg = MessageObject.GetMessageObject();
        msg.CmdID = 563;

        C0563_BattleVideoPraiseReqMessage pReq = new C0563_BattleVideoPraiseReqMessage();
        pReq.videoId = m_curVedioID;
        msg.Obj = pReq;

        NetManger.Instance().AddHttpMsg(msg, NetType.Http_Normal);
    }

    /// <summary>
    /// Records the praise in m_HasDianZan and UI flag 262144 only after the server reports status
    /// 1.
    /// </summary>
    public void ParseDianZan(MessageObject obj)
    {
        C0563_BattleVideoPraiseRespMessage pResp = (C0563_BattleVideoPraiseRespMessage)obj.Obj;
        if (pResp.status == 1)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.TUZAO2, null, 1f);
            BattleUIData.Instance().SetFlag(262144, 1);
            m_HasDianZan = true;
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(pResp.info, null, 1f);
        }
    }

    /// <summary>
    /// Resets the index to 0, so the next GetNexTuZao starts at entry 1. The list object is kept
    /// and only emptied.
    /// </summary>
    public void ClearAllTuZao()
    {
        m_ShowTuZao = false;

        if (m_TextList != null)
        {
            m_TextList.Clear();
        }

        m_TuZaoIndex = 0;
    }
}
