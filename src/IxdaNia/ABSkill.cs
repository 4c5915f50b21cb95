/*
 * Tracks one skill's data record, level and equipment-granted modifiers, and applies equipment
 * ("suit") modifiers to skills. Equipment bonuses pile up in the Ex fields through small
 * accumulating setters. ModiySkillBySuit is the entry point: it picks a field by property kind and
 * applies either a scaled integer or a precomputed float to it. Some kinds reach into the
 * ABSkillActive or ABSkillPassive subclass. Subclasses override the empty virtual hooks to turn
 * these fields into cooldown and level behaviour.
 */
using UnityEngine;

namespace IxdaNia
{
	/// <summary>
	/// Base class for skills. The virtual methods here do nothing or return 0/false, so a subclass
	/// must override them for any real cooldown or auto-cast behaviour.
	/// </summary>
	public class ABSkill //与技能相关的基类
	{
		/// <summary>
		/// Must be set, through SetData or a REPLACESKILL modifier, before GetRealLevel, GetSkillID
		/// or GetDataType are called, because they dereference it.
		/// </summary>
		public SkillDataBase m_Data = null;
		public int m_SkillType = 0; //启用只对主动技能有效 技能类型 如远程、近战
		public int m_SkillLineID = 0;

		public float m_curCDTime = 0;
		public int m_Level = 1;

		public bool m_InAuto = false;

		public bool m_isDelted = false;
		
		public bool m_isHiden = false;

		public bool	m_forceShow;
		
		//Ex 表示是装备带来的Buff

		public float m_ExSkillCDPre = 0; // 增加技能cd

		public float m_ExSkillCDTime = 0; // 增加技能cd
		
		public float m_ExSkillCast = 0; //增加施法速度
		public float m_ExSkillCastPre = 0; //增加施法速度百分比

		public float m_ExEnterCD = 0; // 增加冲锋cd
		public float m_ExEnterCDPre = 0; //增加冲锋cd

		/// <summary>
		/// Grows through ADDExLevel and is added on top of m_Level by every level getter.
		/// </summary>
		public int m_ExLevel = 0; //被装备带来的Buff

		public ABSkill()
		{

		}

		public virtual void Init()
		{
			// Only the equipment level bonus is reset here. The other Ex fields keep their
			// accumulated values.
			m_ExLevel = 0;
			return;
		}//子类应该先调用父方法，初始化该初始化的变量

		public virtual void InitByData()
		{
			return;
		}

		/// <summary>
		/// These setters add to the field rather than assign it, so repeated equipment applications
		/// stack. For example, two calls with 0.1 leave 0.2.
		/// </summary>
		public virtual void ChangeSkillCastPreEX(float _ExCast) //附加施法变化的比例
		{
			m_ExSkillCastPre += _ExCast;
		}
		public virtual void ChangeSkillCastEX(float _ExCast)  //附加施法变化
		{
			m_ExSkillCast += _ExCast;
		}

		/// <summary>
		/// This adds to m_ExSkillCDTime, and ChangeSkillCDPre adds to m_ExSkillCDPre.
		/// ModiySkillBySuit sends the scaled integer here and the raw float there.
		/// </summary>
		public virtual void ChangeSkillCDEX(float _CDPre) //附加CD变化的比例
		{
			m_ExSkillCDTime += _CDPre;
		}

		public virtual void ChangeSkillCDPre(float _CDPre) //附加CD变化的固定值
		{
			m_ExSkillCDPre += _CDPre;
		}
		
		public virtual void ChangeEnterCDEX(float _CDPre)  //附加冲锋cd变化的比例
		{
			m_ExEnterCD += _CDPre;
		}
		public virtual void ChangeEnterCDPre(float _CDPre)  //附加冲锋cd变化的固定值
		{
			m_ExEnterCDPre += _CDPre;
		}

		/// <summary>
		/// This is a no-op hook. ModiySkillBySuit calls it right after an enter-cooldown change so
		/// a subclass can recompute.
		/// </summary>
		public virtual void SetEnterCD()
		{

		}
		public virtual void UpdateCDTime(float _Time)
		{

		}

		public virtual float GetCurCDTime()
		{
			return 0;
		}


		public virtual float GetCDPre()
		{
			return 0;
		}


		public virtual bool IsAutoSkill()
		{
			return false;
		}


		/// <summary>
		/// The result also includes the data's m_MaxLevel. For example, m_Level 3, m_ExLevel 1 and
		/// m_MaxLevel 10 give 14.
		/// </summary>
		public int GetRealLevel()
		{
			return m_Level + m_ExLevel + m_Data.m_MaxLevel;
		}

		/// <summary>
		/// Returns the same value as GetLevel: base level plus equipment bonus.
		/// </summary>
		public int GetCurLevel()
		{
			return m_Level + m_ExLevel;
		}

		public void SetData(SkillDataBase _Data)
		{
			m_Data = _Data;
		}

		public int GetSkillID()
		{
			return m_Data.m_SkillID;
		}

		public SkillDataType GetDataType()
		{
			return m_Data.m_sType;
		}

		public void SetLevel(int _Level)
		{
			m_Level = _Level;
		}

		public void ADDExLevel(int _Level) //被装备带来的Buff
		{
			m_ExLevel += _Level;
		}

		public int GetLevel()
		{
			return m_Level + m_ExLevel;
		}


		//技能增益装备改造
		public static void ModiySkillBySuit(ABSkill _skill, GLYPHS_SKILL_PRO _pro, int _value, float _pre)
		{
			// For most kinds, a non-zero _value is the amount to apply, and zero means use _pre
			// instead. Kinds that need subclass fields cast _skill, and that cast throws
			// InvalidCastException if the skill is the wrong subclass.
			switch (_pro)
			{
				case GLYPHS_SKILL_PRO.CD:
					{ 
						if(_value == 0) //等于0取预测值
						{ 
							_skill.ChangeSkillCDPre(_pre);
						}
						else
						{
							// The integer is in thousandths, so 250 becomes 0.25.
							_skill.ChangeSkillCDEX(_value/1000.0f);		
						}

						break;
					}
				case GLYPHS_SKILL_PRO.ENTERCD:
					{
						if(_value == 0) //等于0取预测值
						{ 
							_skill.ChangeEnterCDPre(_pre);
						}
						else
						{
							_skill.ChangeEnterCDEX(_value/1000.0f);		
						}
						
						_skill.SetEnterCD();
						break;
					}

				case GLYPHS_SKILL_PRO.EXRANGE: //附加施法范围（量）
					{
						if(_value == 0)
						{
						}
						else
						{
							ABSkillActive sSkillActive = (ABSkillActive)_skill;
							sSkillActive.m_AttackRangeModify += _value;
						}
						break;
					}
				case GLYPHS_SKILL_PRO.EXHIT: // 附加命中
					{
						if(_value == 0)
						{
						}
						else
						{
							ABSkillActive sSkillActive = (ABSkillActive)_skill;
							sSkillActive.m_ExHitFix += _value;
						}
						break;
					}
				case GLYPHS_SKILL_PRO.WAVE: // 附加轮数
				{
					if(_value == 0)
					{
						//目前无预测值加轮数
					}else
					{
						ABSkillActive sSkillActive = (ABSkillActive)_skill;
						sSkillActive.AddSkillExWave(_value);
					}
					break;
				}
				case GLYPHS_SKILL_PRO.CAST: // 附加施法速度
					{
						if(_value == 0)
						{
							_skill.ChangeSkillCastPreEX(_pre);
						}
						else
						{
							_skill.ChangeSkillCastEX(_value);
						}
						break;
					}
				case GLYPHS_SKILL_PRO.SCOPE: // 更改施法范围
					{
						if(_value == 0)
						{
						}
						else
						{
							ABSkillActive sSkillActive = (ABSkillActive)_skill;
							sSkillActive.m_ScopeModifyed = true;
							// The integer is reinterpreted as a SkillScope member, and the flag
							// marks that the override is in effect.
							sSkillActive.m_ModifyedScope = (SkillScope)_value;
						}
						break;
					}
				case GLYPHS_SKILL_PRO.FLYGROUND: // 更改技能目标类型
					{
						if(_value == 0)
						{
						}
						else
						{
							ABSkillActive sSkillActive = (ABSkillActive)_skill;
							sSkillActive.m_exSkillTargetType = (SKillTargetType)_value;  
						}
						break;
					}
				case GLYPHS_SKILL_PRO.DIRECTHURT: // 附加DirectHurt
					{
                        if (_value == 0)
                        {
                        }
                        else
                        {
                            ABSkillActive sSkillActive = (ABSkillActive)_skill;
                            sSkillActive.m_exDirectHurt += _value;
                        }
						break;
					}
				case GLYPHS_SKILL_PRO.SPLIT: // 附加衰变比例
					{
						if(_value == 0)
						{
							ABSkillActive sSkillActive = (ABSkillActive)_skill;
							sSkillActive.m_exSputteringRate += _pre;
						}
						else
						{
							ABSkillActive sSkillActive = (ABSkillActive)_skill;
							// Here the integer is in hundredths, so 15 adds 0.15. The zero branch
							// adds _pre unscaled.
							sSkillActive.m_exSputteringRate += ((float)(_value))/100f;
						}
						break;
					}
				case GLYPHS_SKILL_PRO.REBORNHP: // 增加吸血
					{
                        if (_value == 0)
                        {
                        }
                        else
                        {
                            ABSkillActive sSkillActive = (ABSkillActive)_skill;
                            sSkillActive.m_exRebornHp += _value;
                        }
						break;
					}
				case GLYPHS_SKILL_PRO.REBORNMP: // 增加吸魔
					{
                        if (_value == 0)
                        {
                        }
                        else
                        {
                            ABSkillActive sSkillActive = (ABSkillActive)_skill;
                            sSkillActive.m_exRebornMp += _value;
                        }

						break;
					}
				case GLYPHS_SKILL_PRO.TRIGGERRATE: // 增加被动技能触发率
					{
						if(_value == 0)
						{
							ABSkillPassive sSkillPassive = (ABSkillPassive)_skill;
							sSkillPassive.m_ExTriggerRate += _pre;
						}
						else
						{
							ABSkillPassive sSkillPassive = (ABSkillPassive)_skill;
							sSkillPassive.m_ExTriggerRate += ((float)(_value))/100f;
						}


						break;
					}
				case GLYPHS_SKILL_PRO.REPLACESKILL:
					{
						int SkillID = _value;
						// _value is the replacement skill ID. If the lookup returns null, the
						// skill is left unchanged. Level and Ex modifiers are kept, and InitByData
						// lets the subclass rebuild from the new data.
						SkillDataBase s_Data = SkillDataManager.Instance().GetSkillData(SkillID);
						
						if(s_Data != null)
						{
							_skill.m_Data = s_Data;
							_skill.InitByData();
						}
						break;
					}
				case GLYPHS_SKILL_PRO.BuffAdd:
					{

						ABSkillActive sSkillActive = (ABSkillActive)_skill;
						// BuffAdd, HurtAdd, BuffAdd2 and BuffTime skip the zero check, so a zero
						// _value adds nothing, and HurtAdd applies both _value and _pre.
						sSkillActive.m_exBuffCeng+=_value;
						break;
					}
				case GLYPHS_SKILL_PRO.HurtAdd:
				{
					//直接伤害加成
					ABSkillActive sSkillActive = (ABSkillActive)_skill;
					sSkillActive.m_exHurt+=_value;
					sSkillActive.m_exHurtPre+=_pre;
					break;
				}
				case GLYPHS_SKILL_PRO.BuffAdd2:
					{
					ABSkillPassive sSkillPassive = (ABSkillPassive)_skill;
							sSkillPassive.m_exSkillCeng+=_value;
					break;
				}
				case GLYPHS_SKILL_PRO.Passivescope:
					{
							ABSkillPassive sSkillPassive = (ABSkillPassive)_skill;
							// This assigns instead of adding, so the last equipment applied
							// decides the scope.
							sSkillPassive.m_ExScope = (PassiveSkillScope)_value;
					break;

				}
				case GLYPHS_SKILL_PRO.PassiveHp:
					{
					
							ABSkillPassive sSkillPassive = (ABSkillPassive)_skill;
							if(_value!=0)
							{
								// This is also an assignment: 30 becomes 0.3, and zero takes _pre
								// as-is.
								sSkillPassive.m_exHpTrigger = ((float)_value)/100f;
							}else
							{
								sSkillPassive.m_exHpTrigger = _pre;
							}

					break;
					}
				case GLYPHS_SKILL_PRO.BuffTime:
					{
						ABSkillActive sSkillActive = (ABSkillActive)_skill;
						// Thousandths again, so 500 adds 0.5.
						sSkillActive.m_exBuffTime += ((float)_value)/1000f;
						break;
					}
				case GLYPHS_SKILL_PRO.PassiveReBornMp:
					{
						ABSkillPassive sSkillPassive = (ABSkillPassive)_skill;
						if(_value != 0)
						{
								// _pre is ignored for this kind.
								sSkillPassive.m_exRebornMp += _value;
						}
							break;
					}
				// Property kinds not listed above leave the skill untouched.
				default:
					break;
					
			}
		}


	}
}
