/*
 * Builds battle UI text for buffs. GetBuffDes returns one formatted description of a buff at a
 * given level, with one line per effect, an optional stack-limit line and an optional duration
 * line. GetUpMsg instead adds one short entry per effect to a caller's list: the base values when
 * isFirst is true, and the per-level increments otherwise. All of these methods, including AddTime
 * and AddTime2, write into the single static s_sb buffer. Each public method resets the buffer
 * itself, so the helpers must only be called while one of them is building text.
 */
using System;
using System.Text;

public class BuffMsgHelper
{
	/// <summary>
	/// Shared buffer reused by every call in this class and created lazily on first use. It is
	/// static and not synchronised, so a new call discards whatever a previous call left in it.
	/// </summary>
	public static StringBuilder s_sb;

	public static string GetBuffDes(BuffData _BData, int _Level, int _exBuffLevel = 0, float _exBuffTime = 0f)
	{
		bool flag = BuffMsgHelper.s_sb == null;
		if (flag)
		{
			BuffMsgHelper.s_sb = new StringBuilder();
		}
		else
		{
			// Clears the reused buffer so that text from the previous call does not leak into this
			// description.
			BuffMsgHelper.s_sb.Remove(0, BuffMsgHelper.s_sb.Length);
		}
		// SHEEP-type buffs and buff 11065 get no description at all, and the method returns an
		// empty string for them.
		bool flag2 = _BData.m_SpecialType == BuffSpecialType.SHEEP || _BData.m_BuffID == 11065;
		string result;
		if (flag2)
		{
			result = string.Empty;
		}
		else
		{
			// The description opens with this markup tag, and the same tag is written again after
			// each state section and at the very end, so text after a switch to another tag
			// reverts to it.
			BuffMsgHelper.s_sb.Append("[40B00A]");
			for (int i = 0; i < _BData.m_Effects.Length; i++)
			{
				BuffEffect buffEffect = _BData.m_Effects[i];
				BuffEffectType type = buffEffect.m_Type;
				switch (type)
				{
				case BuffEffectType.ModifyAtt:
				{
					ModifyAttBEffect modifyAttBEffect = (ModifyAttBEffect)buffEffect;
					int att = modifyAttBEffect.m_Att;
					// The value is scaled linearly by level: base plus per-level increment times
					// (level - 1). For example, a base of 10 with an increment of 2 at level 3
					// gives 10 + 2*2 = 14.
					float num = modifyAttBEffect.m_ModifyValue + modifyAttBEffect.m_ModifyAddByLevel * (float)(_Level - 1);
					bool flag3 = att == 0;
					if (flag3)
					{
						BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1040_0);
						BuffMsgHelper.s_sb.Append(UtilTools.GetFloatSring(_BData.m_IntervalTime));
						bool flag4 = num < 0f;
						if (flag4)
						{
							BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1042_0);
						}
						else
						{
							BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1042_1);
						}
					}
					else
					{
						// Attribute -7 is stored a hundred times larger, so it is multiplied by
						// 0.01 here, and its sign picks the wording before it is printed as an
						// absolute value.
						bool flag5 = att == -7;
						if (flag5)
						{
							num *= 0.01f;
							BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1040_0);
							BuffMsgHelper.s_sb.Append(UtilTools.GetFloatSring(_BData.m_IntervalTime));
							bool flag6 = num < 0f;
							if (flag6)
							{
								BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1042_0);
							}
							else
							{
								BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1042_1);
							}
							num = Math.Abs(num);
						}
						else
						{
							bool flag7 = att == 1;
							if (flag7)
							{
								BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1040_0);
								BuffMsgHelper.s_sb.Append(UtilTools.GetFloatSring(_BData.m_IntervalTime));
								bool flag8 = num < 0f;
								if (flag8)
								{
									BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1048_0);
								}
								else
								{
									BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1048_1);
								}
							}
							else
							{
								// Attributes -3 and -6 produce no line; continue skips the rest of
								// this effect, including its newline.
								bool flag9 = att == -3;
								if (flag9)
								{
									continue;
								}
								bool flag10 = att == -6;
								if (flag10)
								{
									continue;
								}
								// Buff 12142 uses fixed wording instead of the attribute name.
								bool flag11 = _BData.m_BuffID != 12142;
								if (flag11)
								{
									BuffMsgHelper.s_sb.Append(UtilTools.GetProName(att, false) + " ");
								}
								else
								{
									BuffMsgHelper.s_sb.Append(TextIndex.ShouDaoMFHurt);
								}
							}
						}
					}
					// For attributes 16 and 18 the computed value is truncated to an int and read
					// as an attack or defence type enum, not as a number.
					bool flag12 = att == 16;
					if (flag12)
					{
						BuffMsgHelper.s_sb.Append(UtilTools.GetAttackType((SkillAttackType)((int)num)));
					}
					else
					{
						bool flag13 = att == 18;
						if (flag13)
						{
							BuffMsgHelper.s_sb.Append(UtilTools.GetDefenceType((SkillDefenceType)((int)num)));
						}
						else
						{
							bool flag14 = att == -7;
							if (flag14)
							{
								BuffMsgHelper.s_sb.Append(": " + TextIndex.UTILTOOLS_490_0 + "x" + UtilTools.GetFloatSring(num) + "%");
							}
							else
							{
								BuffMsgHelper.s_sb.Append(UtilTools.GetProValueSpecial(att, num, false, true, true, false));
							}
						}
					}
					BuffMsgHelper.s_sb.Append("\n");
					break;
				}
				case BuffEffectType.Absorb:
				{
					AbsorbBEffect absorbBEffect = (AbsorbBEffect)buffEffect;
					// The absorb ratio scales with level like the other values and is then shown
					// as a percentage. For example, a base of 0.2 with an increment of 0.05 at
					// level 3 gives 0.3, which becomes 30.
					float num2 = absorbBEffect.m_AbsorbValue + absorbBEffect.m_AddValue * (float)(_Level - 1);
					num2 *= 100f;
					int num3 = absorbBEffect.m_FixValue;
					// When there is no fixed part above 1 and no positive percentage, only the
					// plain wording is shown. Otherwise the percentage is shown, followed by " +N"
					// when the fixed value is positive.
					bool flag15 = num3 <= 1 && num2 <= 0f;
					if (flag15)
					{
						BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1087_0);
					}
					else
					{
						BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1091_0);
						BuffMsgHelper.s_sb.Append(TextIndex.UTILTOOLS_484_0 + "x");
						BuffMsgHelper.s_sb.Append(UtilTools.GetFloatSring(num2));
						BuffMsgHelper.s_sb.Append("%");
						bool flag16 = num3 > 0;
						if (flag16)
						{
							BuffMsgHelper.s_sb.Append(" +" + num3);
						}
					}
					BuffMsgHelper.s_sb.Append("\n");
					break;
				}
				case BuffEffectType.ModifyState:
				{
					// Duration grows by level, and a positive extra time from the caller is added
					// on top. A non-positive _exBuffTime is ignored.
					float num4 = _BData.m_Time + _BData.m_TimeAddByLevel * (float)(_Level - 1);
					bool flag17 = _exBuffTime > 0f;
					if (flag17)
					{
						num4 += _exBuffTime;
					}
					ModifyStateBEffect modifyStateBEffect = (ModifyStateBEffect)buffEffect;
					BuffMsgHelper.s_sb.Append("[F6B529]");
					bool flag18 = modifyStateBEffect.m_state == BuffState.HIDEN;
					if (flag18)
					{
						BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1105_0);
						BuffMsgHelper.AddTime(num4);
					}
					else
					{
						bool flag19 = modifyStateBEffect.m_state == BuffState.MAGICRIT;
						if (flag19)
						{
							BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1110_0);
							BuffMsgHelper.AddTime(num4);
						}
						else
						{
							bool flag20 = modifyStateBEffect.m_state == BuffState.PHYRIT;
							if (flag20)
							{
								BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1114_0);
								// For buff 12142 the PHYRIT line ends without a duration.
								bool flag21 = _BData.m_BuffID != 12142;
								if (flag21)
								{
									BuffMsgHelper.AddTime(num4);
								}
								else
								{
									BuffMsgHelper.s_sb.Append("\n");
								}
							}
							else
							{
								bool flag22 = modifyStateBEffect.m_state == BuffState.EX_ROUND || modifyStateBEffect.m_state == BuffState.EX_ROUND2;
								if (flag22)
								{
									BuffMsgHelper.s_sb.Append(TextIndex.BATTLE_2119_0);
									BuffMsgHelper.AddTime(num4);
								}
								else
								{
									bool flag23 = modifyStateBEffect.m_state == BuffState.CanNotAttack;
									if (flag23)
									{
										BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1122_0);
										BuffMsgHelper.AddTime(num4);
									}
									else
									{
										bool flag24 = modifyStateBEffect.m_state == BuffState.STUM;
										if (flag24)
										{
											BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1127_0);
											BuffMsgHelper.AddTime(num4);
										}
										else
										{
											bool flag25 = modifyStateBEffect.m_state == BuffState.DEFENCE;
											if (flag25)
											{
												// DEFENCE is described without a duration.
												BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1132_0);
												BuffMsgHelper.s_sb.Append("\n");
											}
											else
											{
												bool flag26 = modifyStateBEffect.m_state == BuffState.FIX;
												if (flag26)
												{
													BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1136_0);
													BuffMsgHelper.AddTime(num4);
												}
												else
												{
													bool flag27 = modifyStateBEffect.m_state == BuffState.SLEEP;
													if (flag27)
													{
														BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1141_0);
														BuffMsgHelper.AddTime(num4);
													}
												}
											}
										}
									}
								}
							}
						}
					}
					BuffMsgHelper.s_sb.Append("[40B00A]");
					break;
				}
				case BuffEffectType.SoulLink:
				{
					SoulLinkBEffect soulLinkBEffect = (SoulLinkBEffect)buffEffect;
					float num5 = soulLinkBEffect.m_linkPre + soulLinkBEffect.m_addByLevel * (float)(_Level - 1);
					num5 *= 100f;
					BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1151_0);
					// The percentage is truncated to an int, so a link ratio of 0.125 shows as 12.
					int num6 = (int)num5;
					BuffMsgHelper.s_sb.Append(num6);
					BuffMsgHelper.s_sb.Append("%");
					BuffMsgHelper.s_sb.Append("\n");
					break;
				}
				case BuffEffectType.DunPai:
				{
					DunPaiBEffect dunPaiBEffect = (DunPaiBEffect)buffEffect;
					float num7 = dunPaiBEffect.m_hurtBack + dunPaiBEffect.m_hurtBackAddByLevel * (float)(_Level - 1);
					// The reflected value is in ten-thousandths. For example, 1500 becomes 1500 /
					// 10000 * 100 = 15 percent.
					num7 /= 10000f;
					num7 *= 100f;
					BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1166_0 + UtilTools.GetFloatSring(num7) + TextIndex.SKILLDATA_1166_1);
					BuffMsgHelper.s_sb.Append("\n");
					break;
				}
				case BuffEffectType.AddSkill:
				{
					AddSkillBEffect addSkillBEffect = (AddSkillBEffect)buffEffect;
					int skillID = addSkillBEffect.m_SkillID;
					int num8 = addSkillBEffect.m_Level;
					// A non-positive skill level in the effect falls back to the buff's level.
					bool flag28 = num8 <= 0;
					if (flag28)
					{
						num8 = _Level;
					}
					// Only skills 21005 and 12013 contribute text; any other added skill is
					// silently omitted.
					bool flag29 = skillID == 21005 || skillID == 12013;
					if (flag29)
					{
						SkillDataBase skillData = SkillDataManager.Instance().GetSkillData(skillID);
						PassiveSkillData passiveSkillData = (PassiveSkillData)skillData;
						BuffMsgHelper.s_sb.Append(SkillPassive.GetOnlyEffectDes(passiveSkillData, num8));
					}
					break;
				}
				}
			}
			// The stack line appears when the combined stack limit exceeds 1. For example,
			// m_MaxNumbers 1 and _exBuffLevel 2 print the base limit followed by "+2".
			bool flag30 = _BData.m_MaxNumbers + _exBuffLevel > 1;
			if (flag30)
			{
				BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1175_0);
				BuffMsgHelper.s_sb.Append(_BData.m_MaxNumbers);
				bool flag31 = _exBuffLevel > 0;
				if (flag31)
				{
					BuffMsgHelper.s_sb.Append("+");
					BuffMsgHelper.s_sb.Append(_exBuffLevel);
				}
				BuffMsgHelper.s_sb.Append("\n");
			}
			// These three buff IDs get a trailing duration line, computed the same way as in the
			// ModifyState case.
			bool flag32 = _BData.m_BuffID == 13054 || _BData.m_BuffID == 12133 || _BData.m_BuffID == 13017;
			if (flag32)
			{
				float num9 = _BData.m_Time + _BData.m_TimeAddByLevel * (float)(_Level - 1);
				bool flag33 = _exBuffTime > 0f;
				if (flag33)
				{
					num9 += _exBuffTime;
				}
				BuffMsgHelper.s_sb.Append("[F6B529]");
				BuffMsgHelper.AddTime(num9);
			}
			BuffMsgHelper.s_sb.Append("[40B00A]");
			result = BuffMsgHelper.s_sb.ToString();
		}
		return result;
	}

	/// <summary>
	/// Adds one entry per buff effect to _msgs. With isFirst true it uses each effect's base value;
	/// otherwise it uses the per-level increment, which describes what one level-up adds.
	/// </summary>
	public static void GetUpMsg(BuffData _BData, NList<string> _msgs, bool isFirst)
	{
		bool flag = BuffMsgHelper.s_sb == null;
		if (flag)
		{
			BuffMsgHelper.s_sb = new StringBuilder();
		}
		for (int i = 0; i < _BData.m_Effects.Length; i++)
		{
			// The buffer is cleared for every effect, because each effect becomes its own list
			// entry.
			BuffMsgHelper.s_sb.Remove(0, BuffMsgHelper.s_sb.Length);
			BuffEffect buffEffect = _BData.m_Effects[i];
			BuffEffectType type = buffEffect.m_Type;
			switch (type)
			{
			case BuffEffectType.ModifyAtt:
			{
				ModifyAttBEffect modifyAttBEffect = (ModifyAttBEffect)buffEffect;
				int att = modifyAttBEffect.m_Att;
				float num = modifyAttBEffect.m_ModifyValue;
				bool flag2 = !isFirst;
				if (flag2)
				{
					num = modifyAttBEffect.m_ModifyAddByLevel;
				}
				// A zero value, whether base or increment, produces no entry for this attribute.
				bool flag3 = num == 0f;
				if (!flag3)
				{
					bool flag4 = att == 0;
					if (flag4)
					{
						BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1040_0);
						BuffMsgHelper.s_sb.Append(UtilTools.GetFloatSring(_BData.m_IntervalTime));
						bool flag5 = num < 0f;
						if (flag5)
						{
							BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1042_0);
						}
						else
						{
							BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1042_1);
						}
						bool flag6 = num < 0f;
						if (flag6)
						{
							num = Math.Abs(num);
						}
					}
					else
					{
						bool flag7 = att == -7;
						if (flag7)
						{
							BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1040_0);
							BuffMsgHelper.s_sb.Append(UtilTools.GetFloatSring(_BData.m_IntervalTime));
							bool flag8 = num < 0f;
							if (flag8)
							{
								BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1042_0);
							}
							else
							{
								BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1042_1);
							}
							bool flag9 = num < 0f;
							if (flag9)
							{
								num = Math.Abs(num);
							}
						}
						else
						{
							bool flag10 = att == 1;
							if (flag10)
							{
								BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1040_0);
								BuffMsgHelper.s_sb.Append(UtilTools.GetFloatSring(_BData.m_IntervalTime));
								BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1048_0);
								bool flag11 = num < 0f;
								if (flag11)
								{
									num = Math.Abs(num);
								}
							}
							else
							{
								bool flag12 = att == -3;
								if (flag12)
								{
									// For attributes -3 and -6 this leaves the switch with the
									// buffer still empty, so no entry is added.
									break;
								}
								bool flag13 = att == -6;
								if (flag13)
								{
									break;
								}
								BuffMsgHelper.s_sb.Append(UtilTools.GetProName(att, false) + " ");
							}
						}
					}
					bool flag14 = att == 16;
					if (flag14)
					{
						// On the first level, attributes 16 and 18 show only their name with no
						// type. On later levels the increment is read as an enum value.
						bool flag15 = !isFirst;
						if (flag15)
						{
							BuffMsgHelper.s_sb.Append(UtilTools.GetAttackType((SkillAttackType)((int)num)));
						}
					}
					else
					{
						bool flag16 = att == 18;
						if (flag16)
						{
							bool flag17 = !isFirst;
							if (flag17)
							{
								BuffMsgHelper.s_sb.Append(UtilTools.GetDefenceType((SkillDefenceType)((int)num)));
							}
						}
						else
						{
							bool flag18 = att == -7;
							if (flag18)
							{
								// Attribute -7 is printed divided by 100. For example, an
								// increment of 250 shows as "x2.5%".
								BuffMsgHelper.s_sb.Append(" +" + TextIndex.UTILTOOLS_490_0 + "x" + UtilTools.GetFloatSring(num * 0.01f) + "%");
							}
							else
							{
								BuffMsgHelper.s_sb.Append(UtilTools.GetProValue(att, num, false, true, true, false));
							}
						}
					}
				}
				break;
			}
			case BuffEffectType.Absorb:
			{
				AbsorbBEffect absorbBEffect = (AbsorbBEffect)buffEffect;
				float num2 = absorbBEffect.m_AbsorbValue;
				int num3 = absorbBEffect.m_FixValue;
				bool flag19 = !isFirst;
				if (flag19)
				{
					num2 = absorbBEffect.m_AddValue;
				}
				// A zero absorb increment on later levels adds nothing. On the first level, a zero
				// base still continues to the plain wording.
				bool flag20 = num2 == 0f && !isFirst;
				if (!flag20)
				{
					// This check also looks at the base absorb value, so on later levels a
					// non-positive increment with a non-positive base yields an empty buffer and
					// therefore no entry.
					bool flag21 = num3 <= 1 && num2 <= 0f && absorbBEffect.m_AbsorbValue <= 0f;
					if (flag21)
					{
						bool flag22 = isFirst;
						if (flag22)
						{
							BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1087_0);
						}
					}
					else
					{
						BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1091_0);
						// The fixed absorb amount is shown only on the first level, and only when
						// it exceeds 1.
						bool flag23 = isFirst && num3 > 1;
						if (flag23)
						{
							BuffMsgHelper.s_sb.Append(num3);
						}
						BuffMsgHelper.s_sb.Append("+" + TextIndex.UTILTOOLS_484_0 + "x");
						BuffMsgHelper.s_sb.Append(UtilTools.GetFloatSring(num2 * 100f));
						BuffMsgHelper.s_sb.Append("%");
					}
				}
				break;
			}
			case BuffEffectType.ModifyState:
			{
				float time = _BData.m_Time;
				bool flag24 = !isFirst;
				if (flag24)
				{
					time = _BData.m_TimeAddByLevel;
				}
				// A zero base duration, or a zero per-level duration increase, skips the state
				// entry entirely.
				bool flag25 = time == 0f;
				if (!flag25)
				{
					ModifyStateBEffect modifyStateBEffect = (ModifyStateBEffect)buffEffect;
					bool flag26 = modifyStateBEffect.m_state == BuffState.HIDEN;
					if (flag26)
					{
						BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1105_0);
						BuffMsgHelper.AddTime2(time);
					}
					else
					{
						bool flag27 = modifyStateBEffect.m_state == BuffState.MAGICRIT;
						if (flag27)
						{
							BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1110_0);
							BuffMsgHelper.AddTime2(time);
						}
						else
						{
							bool flag28 = modifyStateBEffect.m_state == BuffState.PHYRIT;
							if (flag28)
							{
								BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1114_0);
								BuffMsgHelper.AddTime2(time);
							}
							else
							{
								bool flag29 = modifyStateBEffect.m_state == BuffState.EX_ROUND || modifyStateBEffect.m_state == BuffState.EX_ROUND2;
								if (flag29)
								{
									BuffMsgHelper.s_sb.Append(TextIndex.BATTLE_2119_0);
									BuffMsgHelper.AddTime2(time);
								}
								else
								{
									bool flag30 = modifyStateBEffect.m_state == BuffState.CanNotAttack;
									if (flag30)
									{
										BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1122_0);
										BuffMsgHelper.AddTime2(time);
									}
									else
									{
										bool flag31 = modifyStateBEffect.m_state == BuffState.STUM;
										if (flag31)
										{
											BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1127_0);
											BuffMsgHelper.AddTime2(time);
										}
										else
										{
											bool flag32 = modifyStateBEffect.m_state == BuffState.FIX;
											if (flag32)
											{
												BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1136_0);
												BuffMsgHelper.AddTime2(time);
											}
											else
											{
												bool flag33 = modifyStateBEffect.m_state == BuffState.SLEEP;
												if (flag33)
												{
													BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1141_0);
													BuffMsgHelper.AddTime2(time);
												}
											}
										}
									}
								}
							}
						}
					}
				}
				break;
			}
			case BuffEffectType.SoulLink:
			{
				SoulLinkBEffect soulLinkBEffect = (SoulLinkBEffect)buffEffect;
				float num4 = soulLinkBEffect.m_linkPre;
				bool flag34 = !isFirst;
				if (flag34)
				{
					num4 = soulLinkBEffect.m_addByLevel;
				}
				num4 *= 100f;
				BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1151_0);
				// Unlike GetBuffDes, which truncates, this keeps one decimal, so 0.125 shows as
				// "12.5".
				BuffMsgHelper.s_sb.Append(num4.ToString("F1"));
				BuffMsgHelper.s_sb.Append("%");
				break;
			}
			case BuffEffectType.DunPai:
			{
				DunPaiBEffect dunPaiBEffect = (DunPaiBEffect)buffEffect;
				float num5 = dunPaiBEffect.m_hurtBack;
				bool flag35 = !isFirst;
				if (flag35)
				{
					num5 = dunPaiBEffect.m_hurtBackAddByLevel;
				}
				num5 /= 10000f + num5;
				num5 *= 100f;
				BuffMsgHelper.s_sb.Append(TextIndex.UTILTOOLS_512_0 + UtilTools.GetFloatSring(num5) + "%");
				break;
			}
			case BuffEffectType.AddSkill:
			{
				AddSkillBEffect addSkillBEffect = (AddSkillBEffect)buffEffect;
				bool flag36 = addSkillBEffect.m_SkillID == 21005 || addSkillBEffect.m_SkillID == 12013;
				if (flag36)
				{
					SkillDataBase skillData = SkillDataManager.Instance().GetSkillData(addSkillBEffect.m_SkillID);
					// The skill helper adds its own entries to _msgs, so this effect leaves the
					// buffer empty and adds nothing itself.
					SkillDataHelper.GetSkillDataUpMsg(_msgs, skillData, isFirst);
				}
				break;
			}
			}
			// Effects that produced no text add no empty entries.
			bool flag37 = BuffMsgHelper.s_sb.Length > 0;
			if (flag37)
			{
				_msgs.Add(BuffMsgHelper.s_sb.ToString());
			}
		}
	}

	/// <summary>
	/// Appends a duration line to s_sb and ends it with a newline, because GetBuffDes builds one
	/// multi-line string. s_sb must already exist.
	/// </summary>
	public static void AddTime(float _Time)
	{
		BuffMsgHelper.s_sb.Append(" ");
		BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1190_0);
		BuffMsgHelper.s_sb.Append(UtilTools.GetFloatSring(_Time));
		BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1192_0);
		BuffMsgHelper.s_sb.Append("\n");
	}

	/// <summary>
	/// Appends the duration as a "+" increment with no trailing newline, because each GetUpMsg
	/// entry is a separate string.
	/// </summary>
	public static void AddTime2(float _Time)
	{
		BuffMsgHelper.s_sb.Append(" ");
		BuffMsgHelper.s_sb.Append(TextIndex.SKILL_UP_TIME);
		BuffMsgHelper.s_sb.Append("+");
		BuffMsgHelper.s_sb.Append(UtilTools.GetFloatSring(_Time));
		BuffMsgHelper.s_sb.Append(TextIndex.SKILLDATA_1192_0);
	}
}
