/*
 * Holds one round of a recorded battle and converts it to and from common.BattleVideoRoundItem,
 * packing the defender index and area into a single target field. ABBattleRecord groups the rounds
 * into three lists.
 */
using UnityEngine;
using IxdaNia;

namespace IxdaNia
{
public class ABBattleRoundRecord
{
	public int skillID;

	public int attackerIndex;

	public int defenderIndex;

	public int randomSeed;

	public int area;

	/// <summary>
	/// A recorded ID of -13041 sets m_InAuto on the attacker's skill 13044, and +13041 clears it.
	/// Either way the ID is then stored as 13041, reversing the sign that RefreshSkillIDforAuto
	/// adds.
	/// </summary>
	public void RefreshAutoSkill(ABActor pAttacker)
	{
		if (System.Math.Abs(skillID) != 13041)
		{
			return;
		}
		ABSkill aBSkill = pAttacker.m_Info.GetSkillByID(13044);
		if (aBSkill != null)
		{
			if (skillID < 0)
			{
				aBSkill.m_InAuto = true;
			}
			else
			{
				aBSkill.m_InAuto = false;
			}
		}
		skillID = 13041;
	}

	public void RefreshSkillIDforAuto(ABActor pAttacker)
	{
		if (skillID != 13041)
		{
			return;
		}
		ABSkill aBSkill = pAttacker.m_Info.GetSkillByID(13044);
		if (aBSkill != null && aBSkill.m_InAuto)
		{
			skillID = -13041;
		}
	}

	public common.BattleVideoRoundItem GetVedioItem()
	{
		common.BattleVideoRoundItem _RoundItem = new common.BattleVideoRoundItem();
		SetVideoRoundItem(_RoundItem);
		return _RoundItem;
	}

	public void SetVideoRoundItem(common.BattleVideoRoundItem pRoundItem)
	{
		pRoundItem.attackHeroId = attackerIndex;
		// The defender index goes above bit 8 and the area fills the low bits. For example,
		// defender 3 and area 1 give 769.
		pRoundItem.targetHeroId = (defenderIndex << 8 | area);
		pRoundItem.skillId = skillID;
		pRoundItem.rand = randomSeed;
	}

	public void InitByVideoItem(common.BattleVideoRoundItem pRoundItem)
	{
		attackerIndex = pRoundItem.attackHeroId;
		// Unpacks 769 back to defender 3 (769 >> 8) and area 1 (769 & 1). Only the lowest bit of
		// the area is read.
		defenderIndex = pRoundItem.targetHeroId >> 8;
		area = (pRoundItem.targetHeroId & 1);
		skillID = pRoundItem.skillId;
		randomSeed = pRoundItem.rand;
	}
}

public class ABBattleRecord
{
	public string m_BattleScene;

	public NList<ABBattleRoundRecord> m_BattleRounds = new NList<ABBattleRoundRecord>();

	public NList<ABBattleRoundRecord> m_BattleRounds1 = new NList<ABBattleRoundRecord>();

	public NList<ABBattleRoundRecord> m_BattleRounds2 = new NList<ABBattleRoundRecord>();
}

}
