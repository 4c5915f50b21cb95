/*
 * Keeps recorded battle rounds in three lists of one ABBattleRecord, chosen by index 1, 2 or any
 * other value for the main list, with a separate replay cursor for each list. Rounds come in
 * through SaveRound, either rebuilt from video items or pushed during play. They are replayed by
 * calling GetCurRound and then NextRound until GetCurRound returns null.
 */
using UnityEngine;

using IxdaNia;

using System.Collections.Generic;

namespace IxdaNia
{
public class ABBRManager
{
	public int m_PvpRecordState;

	/// <summary>
	/// Receives rounds instead of the record lists while m_PvpRecordState is 1.
	/// </summary>
	public NList<ABBattleRoundRecord> m_LoseNetRound = new NList<ABBattleRoundRecord>();

	public ABBattleRecord m_Record = new ABBattleRecord();

	public ABBattleRoundRecord m_ReceivedRound = new ABBattleRoundRecord();

	public ABBattleRoundRecord m_SendRound = new ABBattleRoundRecord();

	public int m_nStep;

	public int m_nStep1;

	public int m_nStep2;

	public bool m_Winer;

	public int m_RecordType;

	public int m_BattleID;

	public bool m_NeedPveRecord;

	/// <summary>
	/// Chooses the list that SaveRound appends to. InitByRecordList resets it to 0, so loaded
	/// videos land in m_BattleRounds.
	/// </summary>
	public int m_SaveRoundIndex;

	public void InitByRecordList(List<common.BattleVideoRoundItem> _videos)
	{
		Init();
		InitStep();
		m_SaveRoundIndex = 0;
		int num = _videos.Count;
		for (int i = 0; i < num; i++)
		{
			ABBattleRoundRecord aBBattleRoundRecord = new ABBattleRoundRecord();
			aBBattleRoundRecord.InitByVideoItem(_videos[i]);
			SaveRound(aBBattleRoundRecord);
		}
	}

	public void Init()
	{
		m_Record.m_BattleRounds.Clear();
		m_Record.m_BattleRounds1.Clear();
		m_Record.m_BattleRounds2.Clear();
		m_PvpRecordState = 0;
		m_Winer = false;
	}

	public void InitStep()
	{
		m_nStep = (m_nStep1 = (m_nStep2 = 0));
	}

	public int GetCurStep(int index)
	{
		if (index == 1)
		{
			return m_nStep1;
		}
		if (index == 2)
		{
			return m_nStep2;
		}
		return m_nStep;
	}

	public NList<ABBattleRoundRecord> GetRoundList(int index)
	{
		if (index == 1)
		{
			return m_Record.m_BattleRounds1;
		}
		if (index == 2)
		{
			return m_Record.m_BattleRounds2;
		}
		return m_Record.m_BattleRounds;
	}

	/// <summary>
	/// State 0 appends to the list picked by m_SaveRoundIndex, state 1 appends to m_LoseNetRound,
	/// and any other state drops the round.
	/// </summary>
	public void SaveRound(ABBattleRoundRecord round)
	{
		if (m_PvpRecordState == 0)
		{
			NList<ABBattleRoundRecord> roundList = GetRoundList(m_SaveRoundIndex);
			roundList.Add(round);
		}
		else if (m_PvpRecordState == 1)
		{
			m_LoseNetRound.Add(round);
		}
	}

	public ABBattleRoundRecord GetCurRound(int index)
	{
		// Returns null for an empty list or once the cursor has passed the end. For example, step
		// 3 on a 3-round list gives null, which ends replay of that list.
		int size = GetRoundList(index).size;
		if (size <= 0)
		{
			return null;
		}
		if (GetCurStep(index) > size - 1)
		{
			return null;
		}
		int curStep = GetCurStep(index);
		return GetRoundList(index)[curStep];
	}

	public void NextRound(int index)
	{
		if (index == 1)
		{
			m_nStep1++;
		}
		else if (index == 2)
		{
			m_nStep2++;
		}
		else
		{
			m_nStep++;
		}
	}
}

}
