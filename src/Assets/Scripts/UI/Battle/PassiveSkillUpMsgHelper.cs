/*
 * Adds the level-up text entries for a passive skill to a caller's list. isFirst selects between
 * base values and per-level increments. The trigger rate comes first, then one entry per effect
 * with zero values skipped, and finally, for later levels only, the cooldown change. The static
 * s_sb is cleared before each entry, which is added to _msgs once built. BUFF effects go through
 * BuffMsgHelper.GetUpMsg, which uses its own separate buffer and appends directly to the same
 * list.
 */
using System;
using System.Text;

public class PassiveSkillUpMsgHelper
{
	public static StringBuilder s_sb;

	public static void GetUpMsg(PassiveSkillData _pData, NList<string> _msgs, bool isFirst)
	{
		bool flag = PassiveSkillUpMsgHelper.s_sb == null;
		if (flag)
		{
			PassiveSkillUpMsgHelper.s_sb = new StringBuilder();
		}
		else
		{
			PassiveSkillUpMsgHelper.s_sb.Remove(0, PassiveSkillUpMsgHelper.s_sb.Length);
		}
		// The trigger rate is shown only when the skill does not modify attributes. For example, a
		// rate of 0.15 becomes "+15%", and the "+" appears even on the first level.
		bool flag2 = !_pData.m_ModifyAtt;
		if (flag2)
		{
			float num = _pData.m_triggerRate;
			bool flag3 = !isFirst;
			if (flag3)
			{
				num = _pData.m_triggerRateAdd;
			}
			bool flag4 = num != 0f;
			if (flag4)
			{
				num *= 100f;
				PassiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILLPASSIVE_649_0);
				PassiveSkillUpMsgHelper.s_sb.Append("+");
				PassiveSkillUpMsgHelper.s_sb.Append(UtilTools.GetFloatSring(num));
				PassiveSkillUpMsgHelper.s_sb.Append("%");
				_msgs.Add(PassiveSkillUpMsgHelper.s_sb.ToString());
			}
		}
		for (int i = 0; i < _pData.m_effects.Length; i++)
		{
			PassiveEffect passiveEffect = _pData.m_effects[i];
			PassiveSkillUpMsgHelper.s_sb.Remove(0, PassiveSkillUpMsgHelper.s_sb.Length);
			PassiveEffectType type = passiveEffect.m_Type;
			switch (type)
			{
			case PassiveEffectType.ATT:
			{
				AttPassiveEffect attPassiveEffect = (AttPassiveEffect)passiveEffect;
				float num2 = attPassiveEffect.m_ModifyValue;
				bool flag5 = !isFirst;
				if (flag5)
				{
					num2 = attPassiveEffect.m_ModifyAddByLevel;
				}
				bool flag6 = num2 == 0f;
				if (!flag6)
				{
					// The name helper receives the signed value before any sign change below.
					PassiveSkillUpMsgHelper.s_sb.Append(UtilTools.GetProNameSpecial(attPassiveEffect.m_Att, num2, true));
					bool flag7 = attPassiveEffect.m_Att == -7;
					if (flag7)
					{
						// Attribute -7 is printed as its absolute value divided by 100, using
						// plain float-to-string conversion. For example, -250 shows as "2.5%".
						num2 = Math.Abs(num2);
						PassiveSkillUpMsgHelper.s_sb.Append(num2 * 0.01f + "%");
					}
					else
					{
						// A negative value for attribute 0 is negated before formatting. Other
						// attributes keep their sign.
						bool flag8 = attPassiveEffect.m_Att == 0 && num2 < 0f;
						if (flag8)
						{
							num2 = -num2;
						}
						PassiveSkillUpMsgHelper.s_sb.Append(UtilTools.GetProValue(attPassiveEffect.m_Att, num2, true, true, true, false));
					}
				}
				break;
			}
			case PassiveEffectType.BUFF:
			{
				BuffPassiveEffect buffPassiveEffect = (BuffPassiveEffect)passiveEffect;
				int buffID = buffPassiveEffect.m_BuffID;
				BuffData buffData = SkillDataManager.Instance().GetBuffData(buffID);
				bool flag9 = buffData != null;
				// A buff ID with no data is skipped. Otherwise the buff's entries are added
				// straight to _msgs, and this buffer stays empty.
				if (flag9)
				{
					BuffMsgHelper.GetUpMsg(buffData, _msgs, isFirst);
				}
				break;
			}
			case PassiveEffectType.SPLIT:
			{
				SplitPassiveEffect splitPassiveEffect = (SplitPassiveEffect)passiveEffect;
				float num3 = splitPassiveEffect.m_SplitHurtPre;
				bool flag10 = !isFirst;
				if (flag10)
				{
					num3 = splitPassiveEffect.m_SplitHurtAdd;
				}
				bool flag11 = num3 == 0f;
				if (!flag11)
				{
					PassiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_UP_Split);
					bool flag12 = !isFirst;
					if (flag12)
					{
						PassiveSkillUpMsgHelper.s_sb.Append("+");
					}
					// The split ratio becomes a truncated whole percentage, so 0.155 shows as 15.
					PassiveSkillUpMsgHelper.s_sb.Append((int)(num3 * 100f));
					PassiveSkillUpMsgHelper.s_sb.Append("%");
					PassiveSkillUpMsgHelper.s_sb.Append("\n");
				}
				break;
			}
			case PassiveEffectType.ClearState:
			{
				// State clearing is listed only on the first level, since it has no per-level
				// increment.
				bool flag13 = isFirst;
				if (flag13)
				{
					ClearStatePassiveEffect clearStatePassiveEffect = (ClearStatePassiveEffect)passiveEffect;
					PassiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_743_0 + ActiveSkill.GetClearStateString(clearStatePassiveEffect.m_State));
				}
				break;
			}
			case PassiveEffectType.HPChange:
			{
				ModifyHPPassiveEffect modifyHPPassiveEffect = (ModifyHPPassiveEffect)passiveEffect;
				int num4 = (int)modifyHPPassiveEffect.m_ModifyHp;
				bool flag14 = !isFirst;
				if (flag14)
				{
					num4 = (int)modifyHPPassiveEffect.m_ModifyHpAdd;
				}
				bool flag15 = num4 == 0;
				if (!flag15)
				{
					// The sign chooses the wording, and the signed number is then appended
					// unchanged.
					bool flag16 = num4 > 0;
					if (flag16)
					{
						PassiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILLPASSIVE_766_0);
					}
					else
					{
						PassiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILLPASSIVE_768_0);
					}
					bool flag17 = !isFirst;
					if (flag17)
					{
						PassiveSkillUpMsgHelper.s_sb.Append("+");
					}
					PassiveSkillUpMsgHelper.s_sb.Append(num4);
				}
				break;
			}
			case PassiveEffectType.MPChange:
			{
				ModifyMPPassiveEffect modifyMPPassiveEffect = (ModifyMPPassiveEffect)passiveEffect;
				int num5 = (int)modifyMPPassiveEffect.m_ModifyMp;
				bool flag18 = !isFirst;
				if (flag18)
				{
					num5 = (int)modifyMPPassiveEffect.m_ModifyMpAdd;
				}
				bool flag19 = num5 == 0;
				if (!flag19)
				{
					PassiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILLPASSIVE_776_0);
					bool flag20 = !isFirst;
					if (flag20)
					{
						PassiveSkillUpMsgHelper.s_sb.Append("+");
					}
					PassiveSkillUpMsgHelper.s_sb.Append(num5);
				}
				break;
			}
			case PassiveEffectType.TEMPATT:
			{
				TempAttPassiveEffect tempAttPassiveEffect = (TempAttPassiveEffect)passiveEffect;
				float num6 = tempAttPassiveEffect.m_ModifyValue;
				bool flag21 = !isFirst;
				if (flag21)
				{
					num6 = tempAttPassiveEffect.m_ModifyAddByLevel;
				}
				bool flag22 = num6 != 0f;
				if (flag22)
				{
					// For attributes 0 and 1, the sign picks the wording and the magnitude is
					// truncated to an int. Other attributes use the generic name and value
					// formatting.
					bool flag23 = tempAttPassiveEffect.m_Att == 0;
					if (flag23)
					{
						bool flag24 = num6 > 0f;
						if (flag24)
						{
							PassiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_691_0);
						}
						else
						{
							PassiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_694_0);
						}
						PassiveSkillUpMsgHelper.s_sb.Append((int)Math.Abs(num6));
					}
					else
					{
						bool flag25 = tempAttPassiveEffect.m_Att == 1;
						if (flag25)
						{
							bool flag26 = num6 > 0f;
							if (flag26)
							{
								PassiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_703_0);
							}
							else
							{
								PassiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_707_0);
							}
							PassiveSkillUpMsgHelper.s_sb.Append((int)Math.Abs(num6));
						}
						else
						{
							PassiveSkillUpMsgHelper.s_sb.Append(UtilTools.GetProName(tempAttPassiveEffect.m_Att, false));
							PassiveSkillUpMsgHelper.s_sb.Append(UtilTools.GetProValue(tempAttPassiveEffect.m_Att, num6, false, true, true, false));
						}
					}
				}
				break;
			}
			case PassiveEffectType.ReBorn:
			{
				RebornPassiveEffect rebornPassiveEffect = (RebornPassiveEffect)passiveEffect;
				int num7 = (int)rebornPassiveEffect.m_InitHp;
				bool flag27 = !isFirst;
				if (flag27)
				{
					num7 = (int)rebornPassiveEffect.m_HpAdd;
				}
				PassiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_760_0);
				bool flag28 = !isFirst;
				if (flag28)
				{
					PassiveSkillUpMsgHelper.s_sb.Append("+");
				}
				PassiveSkillUpMsgHelper.s_sb.Append(num7);
				// The HP line is added even when its value is 0. The buffer is then cleared so the
				// MP line becomes a second entry, added through the common check after the switch.
				_msgs.Add(PassiveSkillUpMsgHelper.s_sb.ToString());
				PassiveSkillUpMsgHelper.s_sb.Remove(0, PassiveSkillUpMsgHelper.s_sb.Length);
				float num8 = rebornPassiveEffect.m_InitMp;
				bool flag29 = !isFirst;
				if (flag29)
				{
					num8 = rebornPassiveEffect.m_MpAdd;
				}
				bool flag30 = num8 != 0f;
				if (flag30)
				{
					PassiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILL_781_0);
					bool flag31 = !isFirst;
					if (flag31)
					{
						PassiveSkillUpMsgHelper.s_sb.Append("+");
					}
					PassiveSkillUpMsgHelper.s_sb.Append(UtilTools.GetFloatSring(num8));
				}
				break;
			}
			}
			bool flag32 = PassiveSkillUpMsgHelper.s_sb.Length > 0;
			if (flag32)
			{
				_msgs.Add(PassiveSkillUpMsgHelper.s_sb.ToString());
			}
		}
		// The cooldown change is reported only for later levels and only when it is non-zero.
		bool flag33 = !isFirst;
		if (flag33)
		{
			PassiveSkillUpMsgHelper.s_sb.Remove(0, PassiveSkillUpMsgHelper.s_sb.Length);
			bool flag34 = _pData.m_cdAdd != 0f;
			if (flag34)
			{
				PassiveSkillUpMsgHelper.s_sb.Append(TextIndex.UTILTOOLS_531_0);
				PassiveSkillUpMsgHelper.s_sb.Append(UtilTools.GetFloatSring(_pData.m_cdAdd));
				PassiveSkillUpMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1192_0);
				_msgs.Add(PassiveSkillUpMsgHelper.s_sb.ToString());
			}
		}
	}
}
