/*
 * Resolves one use of an active skill: it chooses the extra targets around the primary defender,
 * rolls miss, crit, immunity and block for each target and wave, and turns each area effect into
 * queued HpModify, buff, state and summon records on the actors rather than changing them
 * directly. A context comes from the static pool through GetSkillContext and must get Init, then
 * InitArea, before GetAllDefenders or DoEffect run, since both read m_skill and m_curArea.
 * DoEffect drives the work: it fires the attacker's passives at fixed trigger points and sends
 * each effect through DoSimpleEffect to one Do…Effect method. The static helpers isActorSuit and
 * isASuitPosHere decide target eligibility and can write unselect reasons into the HUD. The static
 * counter s_skillHit is shared by every context; it gates the attacker's post-skill buff and
 * numbers the Summon2 spawns.
 */
using System;
using UnityEngine;
public class SkillContext
{
	public bool isAuo;
	/// <summary>
	/// Free list used by GetSkillContext and ReleasesSkillContext; contexts are reused, so their
	/// per-use state lives in fields that DoEffect and Release reset.
	/// </summary>
	public static NList<SkillContext> s_SkillContextPool = new NList<SkillContext>();
	/// <summary>
	/// Damage multipliers read by GetAttackTypeAdd: the row is the attack type cast to int and the
	/// column is the defence type cast to int. Both enums therefore need values 0 to 5 here, or the
	/// lookup goes out of range. For example, row 1, column 3 gives 0.425.
	/// </summary>
	public static readonly float[][] m_AttackTypeArrays = new float[][]
	{
		new float[]
		{
			1f,
			1.25f,
			1f,
			0.6f,
			1f,
			1f
		},
		new float[]
		{
			1.25f,
			0.625f,
			1f,
			0.425f,
			0.5f,
			1.25f
		},
		new float[]
		{
			1f,
			0.5f,
			1f,
			1.25f,
			0.5f,
			1.25f
		},
		new float[]
		{
			1.125f,
			0.625f,
			1.5f,
			0.425f,
			0.5f,
			1f
		},
		new float[]
		{
			1f,
			1f,
			1f,
			0.5f,
			1f,
			1f
		},
		new float[]
		{
			1f,
			1f,
			1f,
			1f,
			1f,
			1f
		}
	};
	/// <summary>
	/// Static hit counter shared by all contexts. DoEffect zeroes it before its target loop;
	/// successful miss rolls and friendly effects raise it; after the loop a positive value lets
	/// the skill's m_AddBuff go onto the attacker. DoSummerEffect2 also uses it as a running spawn
	/// number.
	/// </summary>
	public static int s_skillHit = 0;
	/// <summary>
	/// Pool of SummonEffect instances that DoSummonEffect and DoSummerEffect2 pop before making new
	/// ones, so each summoned actor holds its own copy and not the shared template.
	/// </summary>
	public static NList<SummonEffect> s_freeSummonEffect = new NList<SummonEffect>();
	public const float Miss_Ratio = 0.045f;
	public ActiveSkill m_skill;
	/// <summary>
	/// Number of hit waves per target. Init copies it from the skill; DoEffect replaces it with the
	/// target count for the chain types; DoHurtEffect divides direct damage by it.
	/// </summary>
	public int m_skillWave;
	public ActorControler m_attacker;
	public ActorControler m_Defender;
	public SkillArea m_curArea;
	/// <summary>
	/// Extra targets gathered by GetAllDefenders. DoEffect walks only this list, and
	/// GetAllDefenders never adds the primary defender itself.
	/// </summary>
	public NList<ActorControler> m_defenderList = new NList<ActorControler>();
	public bool isSkillCir;
	/// <summary>
	/// Effect ID chosen at the start of DoEffect: the area's m_newSkillEffect overrides the skill's
	/// m_ModifiedSKillEffect, and the Starfall case can override both.
	/// </summary>
	public int m_modifyedEffect;
	/// <summary>
	/// Extra splash rate. DoHurtEffect zeroes it just before the Hurt passives fire, so passives
	/// can add to it for that one hit.
	/// </summary>
	public float m_ExSplit;
	/// <summary>
	/// Actors that DoEffect reports as affected; it is rebuilt on every DoEffect call and drives
	/// the HUD bar display in auto battles.
	/// </summary>
	public NList<ActorControler> m_effectList = new NList<ActorControler>();
	/// <summary>
	/// Actors hit indirectly, by splash or soul-link sharing. DoEffect merges them into
	/// m_effectList without duplicates once all waves are done.
	/// </summary>
	public NList<ActorControler> m_exEffectList = new NList<ActorControler>();
	/// <summary>
	/// Scratch list that DoHurtEffect and DoModifyEffect fill with living soul-linked teammates; it
	/// is cleared before and after each use.
	/// </summary>
	public NList<ActorControler> m_LinkList = new NList<ActorControler>();
	/// <summary>
	/// Bonuses that passives may set during a skill. DoEffect resets all of them except m_EXCirRate
	/// to neutral values once the special-type branches are past: the hurt rate to 1 and the rest
	/// to 0. m_EXCirRate is reset at the very top of DoEffect.
	/// </summary>
	public float m_ExCirtHurt;
	public float m_EXCirRate;
	public float m_ExMissRate;
	public float m_ExBlood;
	public float m_ExHurtRate = 1f;
	/// <summary>
	/// Optional buff-ID replacement. When its m_BuffID matches an AddBuffEffect's BufferID,
	/// DoBuffEffect applies m_ReplaceID instead; DoEffect clears it at the end.
	/// </summary>
	public ModifyBuffSkillEffect m_mBEffect;
	/// <summary>
	/// Reuses a pooled context when one exists. The returned object still needs Init and InitArea
	/// before any other use.
	/// </summary>
	public static SkillContext GetSkillContext()
	{
		if (SkillContext.s_SkillContextPool.size > 0)
		{
			return SkillContext.s_SkillContextPool.Pop();
		}
		return new SkillContext();
	}
	/// <summary>
	/// Clears the actor references and lists, then returns the context to the pool. A null argument
	/// is ignored.
	/// </summary>
	public static void ReleasesSkillContext(SkillContext _context)
	{
		if (_context != null)
		{
			_context.Release();
			SkillContext.s_SkillContextPool.Add(_context);
		}
	}
	/// <summary>
	/// Returns true on a miss. Defenders that cannot miss are always hit. Otherwise the hit level
	/// is the skill's real level plus its fix plus the attacker's m_exHit, and normal attacks use
	/// the attacker's game level in place of the skill level. When coutHit is true, each hit adds
	/// one to s_skillHit.
	/// </summary>
	public bool isSkillMissed(ActorControler _defender, bool coutHit = true)
	{
		if (!_defender.isActorCanMiss())
		{
			if (coutHit)
			{
				SkillContext.s_skillHit++;
			}
			return false;
		}
		int num = this.m_skill.GetRealLevel() + this.m_skill.GetSkillLevelFix() + this.m_attacker.m_Info.m_exHit;
		if (this.m_skill.isNormalAttack())
		{
			num = this.m_attacker.m_Info.GetRealGamelevel() + this.m_skill.GetSkillLevelFix() + this.m_attacker.m_Info.m_exHit;
		}
		// Level ratio. With a hit level of 10 against a defender level of 10 this is 45 / 45 = 1;
		// a higher hit level raises it above 1.
		float num2 = (35f + (float)num) / (float)(35 + _defender.m_Info.GetRealGamelevel());
		// The miss rate is stored in ten-thousandths, so 1500 becomes 0.15; m_ExMissRate is added
		// as a fraction on top.
		float num3 = (float)_defender.m_Info.GetMissRate() / 10000f;
		num3 += this.m_ExMissRate;
		// A combined rate above 500 is treated as a guaranteed miss before any roll is made.
		if (num3 > 500f)
		{
			return true;
		}
		// Hit chance. For example 1 / (1 + 0.15) ≈ 0.87, so a roll above 0.87 misses about 13% of
		// the time. When the chance is 1 or more, the roll can never exceed it, so the attack
		// always hits.
		float num4 = num2 / (1f + num3);
		float num5 = UnityEngine.Random.Range(0f, 1f);
		if (num5 > num4)
		{
			return true;
		}
		if (coutHit)
		{
			SkillContext.s_skillHit++;
		}
		return false;
	}
	/// <summary>
	/// Selects which of the skill's areas this context works on. The index must be valid for
	/// GetSkillAreas, and this must run before GetAllDefenders, DoEffect or IsActorCanBeSelect.
	/// </summary>
	public void InitArea(int _AreaIndex)
	{
		RSkillArea[] skillAreas = this.m_skill.GetSkillAreas();
		this.m_curArea = skillAreas[_AreaIndex].m_Area;
	}
	/// <summary>
	/// Plain table lookup into m_AttackTypeArrays; DoHurtEffect adds GetExAttackTypeAdd to the
	/// result.
	/// </summary>
	public static float GetAttackTypeAdd(SkillAttackType _attackType, SkillDefenceType dType)
	{
		return SkillContext.m_AttackTypeArrays[(int)_attackType][(int)dType];
	}
	/// <summary>
	/// Extra type bonus taken from a ten-entry array. Entries 0–2 cover MediumArmour against
	/// Puncture, Magic and Siege; entries 3–6 cover CityArmour against Normal, Puncture, Magic and
	/// Hero; entries 7–9 cover HeroArmour against Siege, Magic and Puncture. Any other pair gets 0.
	/// For example, Magic against CityArmour returns _attAdd[5].
	/// </summary>
	public static float GetExAttackTypeAdd(SkillAttackType _attackType, SkillDefenceType dType, float[] _attAdd)
	{
		if (dType == SkillDefenceType.MediumArmour)
		{
			if (_attackType == SkillAttackType.Puncture)
			{
				return _attAdd[0];
			}
			if (_attackType == SkillAttackType.Magic)
			{
				return _attAdd[1];
			}
			if (_attackType == SkillAttackType.Siege)
			{
				return _attAdd[2];
			}
		}
		else if (dType == SkillDefenceType.CityArmour)
		{
			if (_attackType == SkillAttackType.Normal)
			{
				return _attAdd[3];
			}
			if (_attackType == SkillAttackType.Puncture)
			{
				return _attAdd[4];
			}
			if (_attackType == SkillAttackType.Magic)
			{
				return _attAdd[5];
			}
			if (_attackType == SkillAttackType.Hero)
			{
				return _attAdd[6];
			}
		}
		else if (dType == SkillDefenceType.HeroArmour)
		{
			if (_attackType == SkillAttackType.Siege)
			{
				return _attAdd[7];
			}
			if (_attackType == SkillAttackType.Magic)
			{
				return _attAdd[8];
			}
			if (_attackType == SkillAttackType.Puncture)
			{
				return _attAdd[9];
			}
		}
		return 0f;
	}
	/// <summary>
	/// Drops actor references and empties the target lists before pooling, so a reused context
	/// starts with no targets. Init sets the skill and the wave count again.
	/// </summary>
	public void Release()
	{
		this.m_attacker = null;
		this.m_Defender = null;
		this.m_defenderList.Clear();
		this.m_effectList.Clear();
		this.m_exEffectList.Clear();
		this.isAuo = false;
	}
	/// <summary>
	/// The wave count is taken from the skill here; DoEffect may overwrite it for the chain-type
	/// skills.
	/// </summary>
	public void Init(ActiveSkill _skill, ActorControler _attacker, ActorControler _defender)
	{
		this.m_attacker = _attacker;
		this.m_Defender = _defender;
		this.m_skill = _skill;
		this.m_skillWave = _skill.GetSkillWave();
	}
	/// <summary>
	/// Used by the All scope. The actor must not be the primary defender, its HUD select area must
	/// not be -1, and it must pass the area's effect-type exclusions. The scope-type, range and
	/// race checks in isActorSuit are not applied here.
	/// </summary>
	public bool IsActorCanBeSelect(ActorControler _actor, ActorControler _defender)
	{
		return _actor != _defender && UIManager.Instance().m_Huds[_actor.m_Index].m_SelectArea != -1 && SkillContext.isSlectTypeSuit(this.m_curArea.m_unEffectType, this.m_curArea.m_unEffectType2, _actor.m_Info.GetMyClass()) == 0;
	}
	/// <summary>
	/// Convenience overload that uses the area's own scope and no special-summon or HUD-reason
	/// handling.
	/// </summary>
	public static bool isActorSuit(SkillArea _area, ActorControler _actor, bool forHurt = false, SKillTargetType _tType = SKillTargetType.NONE)
	{
		return SkillContext.isActorSuit(_area, _area.m_Scope, _actor, forHurt, false, false, _tType);
	}
	public static bool isActorSuit(SkillArea _area, ActorControler _actor, bool forHurt = false, bool isSpecailSummon = false, bool bRealSet = false, SKillTargetType _tType = SKillTargetType.NONE)
	{
		return SkillContext.isActorSuit(_area, _area.m_Scope, _actor, forHurt, isSpecailSummon, bRealSet, _tType);
	}
	/// <summary>
	/// Checks the rules in a fixed order and rejects at the first failure: special-summon shortcut,
	/// scope type, range limit, row limits, air/ground, race, class exclusions, template ID and
	/// sheep state. With bRealSet, most rejections also record a reason on the actor's HUD for the
	/// selection UI.
	/// </summary>
	public static bool isActorSuit(SkillArea _area, SkillScope _Scope, ActorControler _actor, bool forHurt = false, bool isSpecailSummon = false, bool bRealSet = false, SKillTargetType _EXTargetType = SKillTargetType.NONE)
	{
		// For special summons, the area's first effect must be a SummonEffect. An actor whose
		// m_Summon is that same instance, compared by reference, passes at once and skips every
		// later check.
		if (isSpecailSummon)
		{
			SummonEffect summonEffect = (SummonEffect)_area.m_Effects[0];
			if (_actor.m_Summon != null && _actor.m_Summon == summonEffect)
			{
				return true;
			}
		}
		// Scope-type gates: each type requires a particular life or flag state on the actor, and
		// the BLOCK buff state disqualifies the corpse, empty and fight types.
		if (_area.m_ScopeType == SkillScopeType.JiXie)
		{
			if (!_actor.IsActorAlive(true) || _actor.m_Info.GetMyClass() != UnitClass.Machine)
			{
				return false;
			}
		}
		else if (_area.m_ScopeType == SkillScopeType.Summon)
		{
			if (!_actor.IsActorAlive(true) || (_actor.m_Info.GetMyClass() != UnitClass.Summon && !_actor.CheckFlag(AF.InZhaoHuan, 0)))
			{
				if (bRealSet)
				{
					UIManager.Instance().m_Huds[_actor.m_Index].m_UnselectReason = UNSELECT.ONLYSUMMON;
				}
				return false;
			}
		}
		else if (_area.m_ScopeType == SkillScopeType.Corpse)
		{
			if (!_actor.CheckFlag(AF.Death, 0) || !_actor.GetRealInfo().m_HasCorpse || _actor.CheckActorBuffState(BuffState.BLOCK))
			{
				if (bRealSet)
				{
					UIManager.Instance().m_Huds[_actor.m_Index].m_UnselectReason = UNSELECT.NEED_SHITI;
				}
				return false;
			}
		}
		else if (_area.m_ScopeType == SkillScopeType.Empty)
		{
			if ((!_actor.CheckFlag(AF.Disabled, 0) && !_actor.CheckFlag(AF.Death, 0)) || _actor.CheckActorBuffState(BuffState.BLOCK))
			{
				if (bRealSet)
				{
					UIManager.Instance().m_Huds[_actor.m_Index].m_UnselectReason = UNSELECT.NEED_EMPTY;
				}
				return false;
			}
		}
		else if (_area.m_ScopeType == SkillScopeType.Fight)
		{
			if (!_actor.CheckFlag(AF.Fight, 0) || _actor.CheckFlag(AF.RealDeath, 0) || (!_actor.CheckFlag(AF.Death, 0) && !_actor.CheckFlag(AF.Die, 0)) || _actor.CheckActorBuffState(BuffState.BLOCK))
			{
				if (bRealSet)
				{
					UIManager.Instance().m_Huds[_actor.m_Index].m_UnselectReason = UNSELECT.CANNOTRELIVE;
				}
				return false;
			}
		}
		else if (_area.m_ScopeType == SkillScopeType.JuQing && !_actor.IsActorAlive(true))
		{
			return false;
		}
		// NEAR and FAR split actors by base attack range: a range of 1 or less counts as near.
		if (_area.m_RangeLimit == SKillRange.NEAR)
		{
			if (_actor.m_Info.GetBaseAttackRange() > 1)
			{
				return false;
			}
		}
		else if (_area.m_RangeLimit == SKillRange.FAR && _actor.m_Info.GetBaseAttackRange() <= 1)
		{
			return false;
		}
		// QIAN accepts slots 0–2 and HOU accepts slots 3–5 of each team's six, counted by m_Index
		// % 6.
		if (_area.m_RangeLimit == SKillRange.QIAN)
		{
			if (_actor.m_Index % 6 >= 3)
			{
				return false;
			}
		}
		else if (_area.m_RangeLimit == SKillRange.HOU && _actor.m_Index % 6 < 3)
		{
			return false;
		}
		// FarRow needs slot 3–5 and NearRow needs slot 0–2; the scope passed in may be the skill's
		// modified scope and not the area's own.
		if (_Scope == SkillScope.FarRow)
		{
			if (_actor.m_Index % 6 <= 2)
			{
				return false;
			}
		}
		else if (_Scope == SkillScope.NearRow && _actor.m_Index % 6 > 2)
		{
			return false;
		}
		// A non-NONE extra target type from the caller overrides the area's air/ground setting.
		// AIR rejects ground units and GROUND rejects flyers; any other value accepts both.
		SKillTargetType sKillTargetType = _area.m_TargetAirType;
		if (_EXTargetType != SKillTargetType.NONE)
		{
			sKillTargetType = _EXTargetType;
		}
		if (sKillTargetType == SKillTargetType.AIR && _actor.m_Info.GetFlyType() == UnitFlyType.GROUND)
		{
			if (bRealSet)
			{
				UIManager.Instance().m_Huds[_actor.m_Index].m_UnselectReason = UNSELECT.CANNOTATTACKGROUND;
			}
			return false;
		}
		if (sKillTargetType == SKillTargetType.GROUND && _actor.m_Info.GetFlyType() == UnitFlyType.FLY)
		{
			if (bRealSet)
			{
				UIManager.Instance().m_Huds[_actor.m_Index].m_UnselectReason = UNSELECT.CANNOTATTACKFLY;
			}
			return false;
		}
		// Each race restriction rejects actors of any other race; NOT_UNDEAD rejects only undead.
		if (_area.m_Race == SkillRace.UNDEAD && _actor.m_Info.GetRace() != Race.UNDEAD)
		{
			if (bRealSet)
			{
				UIManager.Instance().m_Huds[_actor.m_Index].m_UnselectReason = UNSELECT.ONLYSELECTUNDEAD;
			}
			return false;
		}
		if (_area.m_Race == SkillRace.HUMAN && _actor.m_Info.GetRace() != Race.HUMAN)
		{
			if (bRealSet)
			{
				UIManager.Instance().m_Huds[_actor.m_Index].m_UnselectReason = UNSELECT.ONLYSELECTHUMAN;
			}
			return false;
		}
		if (_area.m_Race == SkillRace.ORC && _actor.m_Info.GetRace() != Race.ORC)
		{
			if (bRealSet)
			{
				UIManager.Instance().m_Huds[_actor.m_Index].m_UnselectReason = UNSELECT.ONLYSELECTORC;
			}
			return false;
		}
		if (_area.m_Race == SkillRace.ELF && _actor.m_Info.GetRace() != Race.NIGHTELF)
		{
			if (bRealSet)
			{
				UIManager.Instance().m_Huds[_actor.m_Index].m_UnselectReason = UNSELECT.ONLYSELECTELF;
			}
			return false;
		}
		if (_area.m_Race == SkillRace.NOT_UNDEAD && _actor.m_Info.GetRace() == Race.UNDEAD)
		{
			if (bRealSet)
			{
				UIManager.Instance().m_Huds[_actor.m_Index].m_UnselectReason = UNSELECT.CANNOTATTACKUNDEAD;
			}
			return false;
		}
		// For damage checks (forHurt), the area's effect exclusions are used; for selection, its
		// select exclusions are used.
		SkillUnSelectType selectType = (!forHurt) ? _area.m_unSelectType : _area.m_unEffectType;
		SkillUnSelectType selectType2 = (!forHurt) ? _area.m_unSelectType2 : _area.m_unEffectType2;
		int num = SkillContext.isSlectTypeSuit(selectType, selectType2, _actor.m_Info.GetMyClass());
		if (num != 0)
		{
			if (bRealSet)
			{
				// HUD reasons for class exclusions sit at 10 plus the exclusion type's value, so a
				// type whose value is 2 reports UNSELECT value 12.
				int num2 = 10;
				if (num == 1)
				{
					UIManager.Instance().m_Huds[_actor.m_Index].m_UnselectReason = (UNSELECT)(num2 + (int)_area.m_unSelectType);
				}
				else if (num == 2)
				{
					UIManager.Instance().m_Huds[_actor.m_Index].m_UnselectReason = (UNSELECT)(num2 + (int)_area.m_unSelectType2);
				}
			}
			return false;
		}
		// A positive template limits the area to actors whose ID equals m_Template or m_Template2.
		if (_area.m_Template > 0 && _actor.m_Info.GetMyID() != _area.m_Template && _actor.m_Info.GetMyID() != _area.m_Template2)
		{
			if (bRealSet)
			{
				UIManager.Instance().m_Huds[_actor.m_Index].m_UnselectReason = UNSELECT.ONLY_NIUTOU;
			}
			return false;
		}
		// Actors carrying a SHEEP buff are rejected for templated areas.
		if (_area.m_Template > 0 && _actor.m_Info.GetBuffByType(BuffSpecialType.SHEEP) != null)
		{
			UIManager.Instance().m_Huds[_actor.m_Index].m_UnselectReason = UNSELECT.NOSHEEP;
			return false;
		}
		return true;
	}
	/// <summary>
	/// Tells whether the area's scope can find valid secondary targets around _defender, using the
	/// same neighbour rules as GetAllDefenders. SELF, Spotter and All always pass. Row, Col and
	/// CRoss pass once any other suitable actor is found. Otherwise only Jump, HeathWave and
	/// RandomWave return true.
	/// </summary>
	public static bool isASuitPosHere(ActorControler _defender, SkillArea _area, ActiveSkill _skill)
	{
		SkillScope skillScope = _area.m_Scope;
		if (_skill.m_ScopeModifyed)
		{
			skillScope = _skill.m_ModifyedScope;
		}
		// The scope override on the skill takes priority over the area's scope here and in
		// GetAllDefenders.
		if (skillScope == SkillScope.SELF || skillScope == SkillScope.Spotter)
		{
			return true;
		}
		if (skillScope == SkillScope.All)
		{
			return true;
		}
		if (skillScope != SkillScope.Row && skillScope != SkillScope.FarRow && skillScope != SkillScope.NearRow)
		{
			// Cross neighbours are actors in the same row whose index differs by 1, or actors in
			// the other row whose index differs by 3. If slots 0–2 form one row, a defender in
			// slot 1 matches slots 0, 2 and 4.
			if (skillScope == SkillScope.CRoss)
			{
				ActorControler[] myTeam = BattleManager.Instance().GetCurBattle().GetMyTeam(_defender);
				for (int i = 0; i < 6; i++)
				{
					int myRow = _defender.GetMyRow();
					ActorControler actorControler = myTeam[i];
					if (!(actorControler == _defender))
					{
						if (SkillContext.isActorSuit(_area, actorControler, true, _skill.m_exSkillTargetType))
						{
							if (actorControler.GetMyRow() == myRow || Mathf.Abs(actorControler.m_Index - _defender.m_Index) == 3)
							{
								if (actorControler.GetMyRow() != myRow || Mathf.Abs(actorControler.m_Index - _defender.m_Index) == 1)
								{
									return true;
								}
							}
						}
					}
				}
			}
			else if (skillScope == SkillScope.Col)
			{
				ActorControler[] myTeam2 = BattleManager.Instance().GetCurBattle().GetMyTeam(_defender);
				for (int j = 0; j < 6; j++)
				{
					int myCol = _defender.GetMyCol();
					ActorControler actorControler2 = myTeam2[j];
					if (actorControler2.GetMyCol() == myCol)
					{
						if (!(actorControler2 == _defender))
						{
							if (SkillContext.isActorSuit(_area, actorControler2, true, _skill.m_exSkillTargetType))
							{
								return true;
							}
						}
					}
				}
			}
		}
		else
		{
			ActorControler[] myTeam3 = BattleManager.Instance().GetCurBattle().GetMyTeam(_defender);
			for (int k = 0; k < 6; k++)
			{
				int myRow2 = _defender.GetMyRow();
				ActorControler actorControler3 = myTeam3[k];
				if (actorControler3.GetMyRow() == myRow2)
				{
					if (!(actorControler3 == _defender))
					{
						if (SkillContext.isActorSuit(_area, actorControler3, true, _skill.m_exSkillTargetType))
						{
							return true;
						}
					}
				}
			}
		}
		// Reached when no neighbour qualified, or when the scope has no neighbour rule. The
		// chaining scopes still pass because they find targets later.
		return skillScope == SkillScope.Jump || skillScope == SkillScope.HeathWave || skillScope == SkillScope.RandomWave;
	}
	/// <summary>
	/// Appends the secondary targets for the current area to m_defenderList, never including
	/// _defender itself. The first block picks targets by area shape; the second block adds chain
	/// targets for Jump and RandomWave. HeathWave adds nothing here.
	/// </summary>
	public void GetAllDefenders(ActorControler _defender)
	{
		// Starfall on a defender with the MaoTou buff state gets no extra targets; DoEffect
		// instead gives that case the 13x damage multiplier.
		if (this.m_skill.GetSkillSpecialType() == SkillSpecialType.Starfall && _defender.CheckActorBuffState(BuffState.MaoTou))
		{
			return;
		}
		SkillScope skillScope = this.m_curArea.m_Scope;
		if (this.m_skill.m_ScopeModifyed)
		{
			skillScope = this.m_skill.m_ModifyedScope;
		}
		if (skillScope == SkillScope.SELF || skillScope == SkillScope.Spotter)
		{
			return;
		}
		// The All scope uses IsActorCanBeSelect, which skips the scope-type, range and race checks
		// that the other shapes apply through isActorSuit.
		if (skillScope == SkillScope.All)
		{
			ActorControler[] myTeam = BattleManager.Instance().GetCurBattle().GetMyTeam(_defender);
			for (int i = 0; i < 6; i++)
			{
				ActorControler actorControler = myTeam[i];
				if (this.IsActorCanBeSelect(actorControler, _defender))
				{
					this.m_defenderList.Add(actorControler);
				}
			}
		}
		else if (skillScope != SkillScope.Row && skillScope != SkillScope.FarRow && skillScope != SkillScope.NearRow)
		{
			if (skillScope == SkillScope.CRoss)
			{
				ActorControler[] myTeam2 = BattleManager.Instance().GetCurBattle().GetMyTeam(_defender);
				int myRow = _defender.GetMyRow();
				for (int j = 0; j < 6; j++)
				{
					ActorControler actorControler2 = myTeam2[j];
					if (actorControler2 != _defender)
					{
						if (SkillContext.isActorSuit(this.m_curArea, actorControler2, true, this.m_skill.m_exSkillTargetType))
						{
							// Same cross rule as isASuitPosHere: same row with index difference 1,
							// or other row with index difference 3.
							if (actorControler2.GetMyRow() == myRow || Mathf.Abs(actorControler2.m_Index - _defender.m_Index) == 3)
							{
								if (actorControler2.GetMyRow() != myRow || Mathf.Abs(actorControler2.m_Index - _defender.m_Index) == 1)
								{
									this.m_defenderList.Add(actorControler2);
								}
							}
						}
					}
				}
			}
			else if (skillScope == SkillScope.Col)
			{
				// Column scope: every other suitable teammate in the defender's column.
				ActorControler[] myTeam3 = BattleManager.Instance().GetCurBattle().GetMyTeam(_defender);
				for (int k = 0; k < 6; k++)
				{
					int myCol = _defender.GetMyCol();
					ActorControler actorControler3 = myTeam3[k];
					if (actorControler3.GetMyCol() == myCol)
					{
						if (actorControler3 != _defender)
						{
							if (SkillContext.isActorSuit(this.m_curArea, actorControler3, true, this.m_skill.m_exSkillTargetType))
							{
								this.m_defenderList.Add(actorControler3);
							}
						}
					}
				}
			}
		}
		else
		{
			ActorControler[] myTeam4 = BattleManager.Instance().GetCurBattle().GetMyTeam(_defender);
			for (int l = 0; l < 6; l++)
			{
				int myRow2 = _defender.GetMyRow();
				ActorControler actorControler4 = myTeam4[l];
				if (actorControler4.GetMyRow() == myRow2)
				{
					if (actorControler4 != _defender)
					{
						if (SkillContext.isActorSuit(this.m_curArea, actorControler4, true, this.m_skill.m_exSkillTargetType))
						{
							this.m_defenderList.Add(actorControler4);
						}
					}
				}
			}
		}
		// Jump adds up to m_skillWave - 1 targets. Each hop searches outward from the slot across
		// from the last target and skips actors already in the list, so no one is hit twice.
		if (skillScope == SkillScope.Jump)
		{
			int num = _defender.m_Index % 6;
			ActorControler[] myTeam5 = BattleManager.Instance().GetCurBattle().GetMyTeam(_defender);
			for (int m = 0; m < this.m_skillWave - 1; m++)
			{
				ActorControler actorControler5 = null;
				for (int n = 0; n < 5; n++)
				{
					ActorControler actorControler6 = null;
					// Search order for a hop from slot 1: n=0 gives 4 and 4, n=1 gives 5 and 3,
					// n=2 gives 0 and 2, and so on. The first suitable slot wins.
					int num2 = (num + 3 + n) % 6;
					if (num2 < 6)
					{
						actorControler6 = myTeam5[num2];
						if (actorControler6 != _defender && SkillContext.isActorSuit(this.m_curArea, actorControler6, true, this.m_skill.m_exSkillTargetType) && !this.m_defenderList.Contains(actorControler6))
						{
							actorControler5 = actorControler6;
							break;
						}
					}
					// From slot 0 with n=4 this is (0 + 3 - 4) % 6 = -1, because C# keeps the sign
					// of the dividend. The check below skips that slot and so avoids indexing at
					// -1.
					int num3 = (num + 3 - n) % 6;
					if (num3 >= 0)
					{
						actorControler6 = myTeam5[num3];
						if (actorControler6 != _defender && SkillContext.isActorSuit(this.m_curArea, actorControler6, true, this.m_skill.m_exSkillTargetType) && !this.m_defenderList.Contains(actorControler6))
						{
							actorControler5 = actorControler6;
							break;
						}
					}
				}
				// The next hop starts across from the actor just added. The chain stops early when
				// no candidate is left.
				if (actorControler5 != null)
				{
					this.m_defenderList.Add(actorControler5);
					num = actorControler5.m_Index % 6;
				}
				else
				{
					break;
				}
			}
		}
		else if (skillScope != SkillScope.HeathWave)
		{
			// RandomWave takes suitable teammates in slot order until m_skillWave - 1 of them are
			// added; no random choice is made here.
			if (skillScope == SkillScope.RandomWave)
			{
				ActorControler[] myTeam6 = BattleManager.Instance().GetCurBattle().GetMyTeam(_defender);
				int num4 = this.m_skillWave - 1;
				for (int num5 = 0; num5 < 6; num5++)
				{
					ActorControler actorControler7 = myTeam6[num5];
					if (actorControler7 != _defender)
					{
						if (SkillContext.isActorSuit(this.m_curArea, actorControler7, true, this.m_skill.m_exSkillTargetType))
						{
							this.m_defenderList.Add(actorControler7);
							num4--;
							if (num4 == 0)
							{
								break;
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// NOSELECT excludes nothing. HERO excludes Hero and Boss, SUMMON excludes Summon and MACHINE
	/// excludes Machine; any other value excludes nothing.
	/// </summary>
	public static bool isTypeCanSelect(SkillUnSelectType _selectType, UnitClass _actorClass)
	{
		if (_selectType != SkillUnSelectType.NOSELECT)
		{
			if (_selectType == SkillUnSelectType.HERO)
			{
				if (_actorClass == UnitClass.Hero || _actorClass == UnitClass.Boss)
				{
					return false;
				}
			}
			else if (_selectType == SkillUnSelectType.SUMMON)
			{
				if (_actorClass == UnitClass.Summon)
				{
					return false;
				}
			}
			else if (_selectType == SkillUnSelectType.MACHINE)
			{
				if (_actorClass == UnitClass.Machine)
				{
					return false;
				}
			}
		}
		return true;
	}
	/// <summary>
	/// Same as the class-based check, except that an actor with the AF.InZhaoHuan flag also counts
	/// as a summon.
	/// </summary>
	public static bool isDefenceTypeCanSelect(SkillUnSelectType _selectType, ActorControler _Defender)
	{
		UnitClass myClass = _Defender.m_Info.GetMyClass();
		if (_selectType != SkillUnSelectType.NOSELECT)
		{
			if (_selectType == SkillUnSelectType.HERO)
			{
				if (myClass == UnitClass.Hero || myClass == UnitClass.Boss)
				{
					return false;
				}
			}
			else if (_selectType == SkillUnSelectType.SUMMON)
			{
				if (myClass == UnitClass.Summon || _Defender.CheckFlag(AF.InZhaoHuan, 0))
				{
					return false;
				}
			}
			else if (_selectType == SkillUnSelectType.MACHINE)
			{
				if (myClass == UnitClass.Machine)
				{
					return false;
				}
			}
		}
		return true;
	}
	public static bool isTypeCanSelect(SkillUnSelectType _selectType, ActorControler _actor)
	{
		UnitClass myClass = _actor.m_Info.GetMyClass();
		if (_selectType != SkillUnSelectType.NOSELECT)
		{
			if (_selectType == SkillUnSelectType.HERO)
			{
				if (myClass == UnitClass.Hero || myClass == UnitClass.Boss)
				{
					return false;
				}
			}
			else if (_selectType == SkillUnSelectType.SUMMON)
			{
				if (myClass == UnitClass.Summon || _actor.CheckFlag(AF.InZhaoHuan, 0))
				{
					return false;
				}
			}
			else if (_selectType == SkillUnSelectType.MACHINE)
			{
				if (myClass == UnitClass.Machine)
				{
					return false;
				}
			}
		}
		return true;
	}
	/// <summary>
	/// Returns 0 when both exclusions pass, 1 when the first rejects the class, and 2 when only the
	/// second does. isActorSuit maps 1 or 2 onto a HUD reason.
	/// </summary>
	public static int isSlectTypeSuit(SkillUnSelectType _selectType1, SkillUnSelectType _selectType2, UnitClass _actorClass)
	{
		if (!SkillContext.isTypeCanSelect(_selectType1, _actorClass))
		{
			return 1;
		}
		if (!SkillContext.isTypeCanSelect(_selectType2, _actorClass))
		{
			return 2;
		}
		return 0;
	}
	/// <summary>
	/// Only enemy-targeting areas of the listed special types roll miss and crit in DoEffect; every
	/// other skill lands as NORMAL unless immunity applies.
	/// </summary>
	public bool IsSkillCanMiss()
	{
		return this.m_curArea.m_Nation == SKillNation.ENEMY && (this.m_skill.GetSkillSpecialType() == SkillSpecialType.NONE || this.m_skill.GetSkillSpecialType() == SkillSpecialType.flash || this.m_skill.GetSkillSpecialType() == SkillSpecialType.FLASH2 || this.m_skill.GetSkillSpecialType() == SkillSpecialType.ZiBao || this.m_skill.GetSkillSpecialType() == SkillSpecialType.HolyLight || this.m_skill.GetSkillSpecialType() == SkillSpecialType.DeathCoil || this.m_skill.GetSkillSpecialType() == SkillSpecialType.ManaSuck || this.m_skill.GetSkillSpecialType() == SkillSpecialType.ManaBurn || this.m_skill.GetSkillSpecialType() == SkillSpecialType.PreZhanJu || this.m_skill.GetSkillSpecialType() == SkillSpecialType.BuffSteal || this.m_skill.GetSkillSpecialType() == SkillSpecialType.Control);
	}
	/// <summary>
	/// Resolves the skill against m_defenderList. Some special types short-circuit into bespoke
	/// handling. Otherwise it fires the attacker's passives, rolls a result for each target and
	/// wave, runs every area effect through DoSimpleEffect, and finally handles the self buff,
	/// AfterSkill and AfterUsedSkill passives, and HUD updates. The results are pushed onto the
	/// actors' queues for later processing.
	/// </summary>
	public void DoEffect()
	{
		this.m_modifyedEffect = 0;
		this.m_EXCirRate = 0f;
		this.m_effectList.Clear();
		this.m_exEffectList.Clear();
		int size = this.m_defenderList.size;
		this.isSkillCir = false;
		// A nonzero skill-level modified effect is taken first; the area's positive
		// m_newSkillEffect overrides it.
		if (this.m_skill.m_ModifiedSKillEffect != 0)
		{
			this.m_modifyedEffect = this.m_skill.m_ModifiedSKillEffect;
		}
		if (this.m_curArea.m_newSkillEffect > 0)
		{
			this.m_modifyedEffect = this.m_curArea.m_newSkillEffect;
		}
		// ZhanJu affects only the primary defender and only marks it; no rolls or effects run.
		if (this.m_skill.GetSkillSpecialType() == SkillSpecialType.ZhanJu)
		{
			this.m_effectList.Add(this.m_Defender);
			this.m_Defender.m_beZhanJu = true;
			return;
		}
		// These two skill IDs queue removal of every non-Other buff on the attacker, then continue
		// into the normal resolution below.
		if (this.m_skill.GetSkillID() == 12015 || this.m_skill.GetSkillID() == 13142)
		{
			for (int i = 0; i < this.m_attacker.m_Info.m_BufferList.size; i++)
			{
				if (this.m_attacker.m_Info.m_BufferList[i].m_Data.m_BuffType != BuffType.Other)
				{
					HpModify hpModify = SkillStatePool.GetHpModify();
					hpModify.m_Owner = this.m_attacker;
					hpModify.m_Type = HPModifyType.BuffRemove;
					hpModify.m_value = this.m_attacker.m_Info.m_BufferList[i].m_ID;
					this.m_attacker.m_BuffertoRemove.Add(hpModify);
				}
			}
		}
		else
		{
			// Friendly ManaSuck moves the attacker's stored m_MoveBarEx into the defender's move
			// bar, capped at what the bar lacks from 100.
			if (this.m_skill.GetSkillSpecialType() == SkillSpecialType.ManaSuck && this.m_curArea.m_Nation != SKillNation.ENEMY)
			{
				this.m_effectList.Add(this.m_Defender);
				// Example: a defender bar of 70 lacks 30. If the attacker holds only 20, then 20
				// is moved, the attacker's store drops to 0 and the queued MP value is (int)(20 +
				// 1) = 21.
				float num2 = 100f - this.m_Defender.m_Info.GetMoveBar();
				if (this.m_attacker.m_Info.m_MoveBarEx < num2)
				{
					num2 = this.m_attacker.m_Info.m_MoveBarEx;
				}
				this.m_attacker.m_Info.m_MoveBarEx -= num2;
				HpModify hpModify2 = SkillStatePool.GetHpModify();
				hpModify2.m_Type = HPModifyType.MP;
				hpModify2.m_value = (int)(num2 + 1f);
				hpModify2.m_wave = 0;
				hpModify2.m_Owner = this.m_attacker;
				this.m_Defender.m_mpModifyList.Add(hpModify2);
				this.m_Defender.m_attackResult.Add(AttackResult.NORMAL);
				return;
			}
			// ManaSend fills the defender's bar to 100 and records the amount in m_ExCastMana with
			// m_NextManaState = 1 for the attacker to settle later. A lack of 37.6 queues
			// (int)(37.6 + 0.5) = 38.
			if (this.m_skill.GetSkillSpecialType() == SkillSpecialType.ManaSend)
			{
				this.m_effectList.Add(this.m_Defender);
				float num3 = 100f - this.m_Defender.m_Info.GetMoveBar();
				HpModify hpModify3 = SkillStatePool.GetHpModify();
				hpModify3.m_Type = HPModifyType.MP;
				hpModify3.m_value = (int)(num3 + 0.5f);
				hpModify3.m_wave = 0;
				hpModify3.m_Owner = this.m_attacker;
				this.m_Defender.m_mpModifyList.Add(hpModify3);
				this.m_attacker.m_NextManaState = 1;
				this.m_attacker.m_ExCastMana = num3;
				this.m_Defender.m_attackResult.Add(AttackResult.NORMAL);
				return;
			}
			// ChangeBlood swaps health proportions. An enemy-area miss queues only a resist
			// record; otherwise each side's target HP is its max HP times the other side's
			// GetHpPre value.
			if (this.m_skill.GetSkillSpecialType() == SkillSpecialType.ChangeBlood)
			{
				this.m_effectList.Add(this.m_Defender);
				if (this.m_curArea.m_Nation == SKillNation.ENEMY && this.isSkillMissed(this.m_Defender, true))
				{
					HpModify hpModify4 = SkillStatePool.GetHpModify();
					hpModify4.m_Owner = this.m_attacker;
					hpModify4.m_Type = HPModifyType.BuffRIt;
					hpModify4.m_wave = 0;
					this.m_Defender.m_buffRitList.Add(hpModify4);
					return;
				}
				float hpPre = this.m_attacker.m_Info.GetHpPre();
				float hpPre2 = this.m_Defender.m_Info.GetHpPre();
				int hp = this.m_attacker.m_Info.GetHp();
				int hp2 = this.m_Defender.m_Info.GetHp();
				int maxHp = this.m_attacker.m_Info.GetMaxHp();
				int maxHp2 = this.m_Defender.m_Info.GetMaxHp();
				// Example: if GetHpPre gives 0.8 for the attacker and 0.25 for the defender, with
				// max HP 1000 and 2000 and current HP 800 and 500, the attacker's target is 250
				// and the defender's is 1600.
				int num4 = (int)(maxHp * hpPre2);
				int num5 = (int)(maxHp2 * hpPre);
				// The negated difference is queued: 250 - 800 = -550 becomes value 550 typed
				// MaxHurt, and 1600 - 500 = 1100 becomes value -1100 typed Normal.
				int value = num4 - hp;
				int value2 = num5 - hp2;
				HpModify hpModify5 = SkillStatePool.GetHpModify();
				hpModify5.m_Type = ((value <= 0) ? HPModifyType.MaxHurt : HPModifyType.Normal);
				hpModify5.m_value = -value;
				hpModify5.m_wave = 0;
				hpModify5.m_Owner = this.m_attacker;
				this.m_attacker.m_hpModifyList.Add(hpModify5);
				HpModify hpModify6 = SkillStatePool.GetHpModify();
				hpModify6.m_Type = ((value2 <= 0) ? HPModifyType.MaxHurt : HPModifyType.Normal);
				hpModify6.m_value = -value2;
				hpModify6.m_wave = 0;
				hpModify6.m_Owner = this.m_attacker;
				this.m_Defender.m_hpModifyList.Add(hpModify6);
				return;
			}
		}
		// The passive bonuses are reset only here, after the special-type branches, and the
		// BeforeSkill and AttckNear triggers that follow may set them again.
		this.m_ExHurtRate = 1f;
		this.m_ExMissRate = 0f;
		this.m_ExBlood = 0f;
		this.m_ExCirtHurt = 0f;
		NList<SkillPassive> allPassiveS = this.m_attacker.m_Info.GetAllPassiveS();
		for (int j = 0; j < allPassiveS.size; j++)
		{
			SkillPassive skillPassive = allPassiveS[j];
			skillPassive.DoTrigger(PassiveSkillTrigger.BeforeSkill, this.m_attacker, this.m_Defender, this.m_skill.GetSkillID());
			// AttckNear fires only when the skill's effective range, derived from the attacker's
			// base range, is 1 or less.
			if (this.m_skill.GettAttackRange(this.m_attacker.m_Info.GetBaseAttackRange()) <= 1)
			{
				skillPassive.DoTrigger(PassiveSkillTrigger.AttckNear, this.m_attacker, this.m_Defender, this.m_skill.GetSkillID());
			}
		}
		// Starfall against the MaoTou buff state multiplies all hurt by 13 and forces the modified
		// effect ID shown.
		if (this.m_skill.GetSkillSpecialType() == SkillSpecialType.Starfall && this.m_Defender.CheckActorBuffState(BuffState.MaoTou))
		{
			this.m_ExHurtRate = 13f;
			this.m_modifyedEffect = 13046;
		}
		// Chain types hit one target per wave, so the wave count becomes the number of targets.
		if (this.m_skill.GetSkillSpecialType() == SkillSpecialType.flash || this.m_skill.GetSkillSpecialType() == SkillSpecialType.SoulLink || this.m_skill.GetSkillSpecialType() == SkillSpecialType.HealWave || this.m_skill.GetSkillSpecialType() == SkillSpecialType.FLASH2)
		{
			this.m_skillWave = size;
		}
		// Hits are counted from zero for this skill use; effects and miss rolls below raise the
		// count.
		SkillContext.s_skillHit = 0;
		for (int k = 0; k < size; k++)
		{
			for (int l = 0; l < this.m_skillWave; l++)
			{
				ActorControler actorControler = this.m_defenderList[k];
				AttackResult attackResult = AttackResult.NORMAL;
				// For chain types, target k is only really hit in wave k. Every other wave just
				// records NORMAL, so each target still gets one m_attackResult entry per wave, in
				// the wave order that DoHurtEffect indexes by.
				if (this.m_skill.GetSkillSpecialType() == SkillSpecialType.flash || this.m_skill.GetSkillSpecialType() == SkillSpecialType.FLASH2 || this.m_skill.GetSkillSpecialType() == SkillSpecialType.SoulLink || this.m_skill.GetSkillSpecialType() == SkillSpecialType.HealWave)
				{
					if (l != k)
					{
						actorControler.m_attackResult.Add(attackResult);
						continue;
					}
				}
				// BeforeHurtDefender uses the primary defender's passives even when the current
				// target is a secondary one.
				NList<SkillPassive> allPassiveS2 = this.m_Defender.m_Info.GetAllPassiveS();
				for (int m = 0; m < allPassiveS2.size; m++)
				{
					SkillPassive skillPassive2 = allPassiveS2[m];
					skillPassive2.DoTrigger(PassiveSkillTrigger.BeforeHurtDefender, this.m_attacker, actorControler, this.m_skill.GetSkillID());
				}
				if (this.IsSkillCanMiss())
				{
					if (this.isSkillMissed(actorControler, true))
					{
						attackResult = AttackResult.MISS;
					}
					else
					{
						// Crit chance is in ten-thousandths: (attack crit + m_EXCirRate -
						// toughness) / 10000. For example, (2500 + 0 - 500) / 10000 = 0.2. A
						// negative value never crits.
						float num6 = this.m_attacker.m_Info.GetAtkCit() + this.m_EXCirRate;
						num6 -= (float)actorControler.m_Info.GetToughness();
						num6 /= 10000f;
						float num7 = UnityEngine.Random.Range(0f, 1f);
						if (num6 >= num7)
						{
							attackResult = AttackResult.CIRTAL;
							this.isSkillCir = true;
						}
					}
				}
				// Immunity from the actor's info or from a buff state replaces MISS or CIRTAL,
				// unless the area may hit that kind of immunity.
				if (actorControler.m_Info.GetMaigicImmunity() || actorControler.CheckActorBuffState(BuffState.MAGICRIT))
				{
					if (!this.m_curArea.m_CanAttackMagicImmunity)
					{
						attackResult = AttackResult.IMMUNITY;
					}
				}
				if (actorControler.m_Info.GetPhysicalImmunity() || actorControler.CheckActorBuffState(BuffState.PHYRIT))
				{
					if (!this.m_curArea.m_CanAttackPhyImmunity)
					{
						attackResult = AttackResult.IMMUNITY;
					}
				}
				// Non-chain skills list each target once, on wave 0; chain skills list it on its
				// single live wave.
				if (this.m_skill.GetSkillSpecialType() != SkillSpecialType.flash && this.m_skill.GetSkillSpecialType() != SkillSpecialType.SoulLink && this.m_skill.GetSkillSpecialType() != SkillSpecialType.HealWave && this.m_skill.GetSkillSpecialType() != SkillSpecialType.FLASH2)
				{
					if (l == 0)
					{
						this.m_effectList.Add(actorControler);
					}
				}
				else
				{
					this.m_effectList.Add(actorControler);
				}
				// MISS, RESIST and IMMUNITY only record their result, so no effects, passives or
				// hit counting run for that wave.
				if (attackResult == AttackResult.MISS || attackResult == AttackResult.RESIST || attackResult == AttackResult.IMMUNITY)
				{
					actorControler.m_attackResult.Add(attackResult);
				}
				else
				{
					// Puncture attacks against the DEFENCE buff state have a 30% chance to become
					// BACK; DoHurtEffect then zeroes the damage and reflects part of it.
					if (actorControler.CheckActorBuffState(BuffState.DEFENCE) && this.m_skill.GetAttackType(true) == SkillAttackType.Puncture)
					{
						float num8 = UnityEngine.Random.Range(0f, 1f);
						if (num8 <= 0.3)
						{
							attackResult = AttackResult.BACK;
						}
					}
					// The result must be appended before the effects run, because DoHurtEffect
					// reads m_attackResult[wave] for this actor.
					actorControler.m_attackResult.Add(attackResult);
					int num9 = this.m_curArea.m_Effects.Length;
					for (int n = 0; n < allPassiveS.size; n++)
					{
						SkillPassive skillPassive3 = allPassiveS[n];
						skillPassive3.DoTrigger(PassiveSkillTrigger.BeforeHurt, this.m_attacker, actorControler, this.m_skill.GetSkillID());
					}
					for (int num10 = 0; num10 < num9; num10++)
					{
						SKillEffect sKillEffect = this.m_curArea.m_Effects[num10];
						this.DoSimpleEffect(actorControler, sKillEffect, l);
					}
					// An area with no effects still counts as a hit, so the skill's self buff
					// below can apply.
					if (num9 == 0)
					{
						SkillContext.s_skillHit = 1;
					}
					if (this.m_skill.GetSkillSpecialType() == SkillSpecialType.Control)
					{
						actorControler.m_beControled = true;
					}
					for (int num11 = 0; num11 < allPassiveS.size; num11++)
					{
						SkillPassive skillPassive4 = allPassiveS[num11];
						skillPassive4.DoTrigger(PassiveSkillTrigger.AfterHurt, this.m_attacker, actorControler, this.m_skill.GetSkillID());
					}
				}
			}
		}
		// Splash and soul-link victims gathered during the waves join the affected list once each.
		int size2 = this.m_exEffectList.size;
		for (int num12 = 0; num12 < size2; num12++)
		{
			ActorControler item = this.m_exEffectList[num12];
			if (!this.m_effectList.Contains(item))
			{
				this.m_effectList.Add(item);
			}
		}
		// The skill's extra buff goes onto the attacker after at least one counted hit, or always
		// for this one skill ID, with m_addBuffRate as its chance. The counter is then cleared.
		if (SkillContext.s_skillHit > 0 || this.m_skill.GetSkillID() == 12016)
		{
			ActiveSkillData activeSkillData = (ActiveSkillData)this.m_skill.m_Data;
			if (activeSkillData.m_AddBuff > 0)
			{
				float num13 = UnityEngine.Random.Range(0f, 1f);
				if (num13 <= activeSkillData.m_addBuffRate)
				{
					Buffer buff = BuffPool.GetBuff();
					if (this.m_skill.m_exBuffTime > 0f)
					{
						buff.m_exBuffTime = this.m_skill.m_exBuffTime;
					}
					buff.Init(activeSkillData.m_AddBuff, this.m_attacker, this.m_skill.GetLevel(), this.m_attacker);
					buff.SetHurtIndex(null);
					HpModify hpModify7 = SkillStatePool.GetHpModify();
					hpModify7.m_Owner = this.m_attacker;
					hpModify7.m_Type = HPModifyType.BuffAdd;
					hpModify7.m_Buffer = buff;
					hpModify7.m_wave = 0;
					this.m_attacker.m_BuffertoAdd.Add(hpModify7);
				}
			}
			SkillContext.s_skillHit = 0;
		}
		for (int num14 = 0; num14 < allPassiveS.size; num14++)
		{
			SkillPassive skillPassive5 = allPassiveS[num14];
			skillPassive5.DoTrigger(PassiveSkillTrigger.AfterSkill, this.m_attacker, this.m_Defender, this.m_skill.GetSkillID());
		}
		// Skills other than normal attacks let every living enemy of the attacker react through
		// AfterUsedSkill, with that enemy passed as owner and the attacker as target.
		if (!this.m_skill.isNormalAttack())
		{
			ActorControler[] otherTeam = BattleManager.Instance().GetCurBattle().GetOtherTeam(this.m_attacker);
			for (int num15 = 0; num15 < otherTeam.Length; num15++)
			{
				if (otherTeam[num15].IsActorAlive(true))
				{
					NList<SkillPassive> allPassiveS3 = otherTeam[num15].m_Info.GetAllPassiveS();
					for (int num16 = 0; num16 < allPassiveS3.size; num16++)
					{
						SkillPassive skillPassive6 = allPassiveS3[num16];
						skillPassive6.DoTrigger(PassiveSkillTrigger.AfterUsedSkill, otherTeam[num15], this.m_attacker, this.m_skill.GetSkillID());
					}
				}
			}
		}
		// In auto or FAKE_TYPE_1 battles, every affected actor's HUD bar is shown, except for
		// summoning skills.
		if (Battle.s_IsAuto || BattleManager.Instance().m_BattleType == BattleType.FAKE_TYPE_1)
		{
			if (this.m_skill.GetSkillSpecialType() != SkillSpecialType.Summon && this.m_skill.GetSkillSpecialType() != SkillSpecialType.SpecialSummon)
			{
				size2 = this.m_effectList.size;
				for (int num17 = 0; num17 < size2; num17++)
				{
					ActorControler actorControler2 = this.m_effectList[num17];
					UIManager.Instance().m_Huds[actorControler2.m_Index].SetState(HUDState.ShowBar);
				}
			}
		}
		// The replacement is cleared, so it only affects buffs applied during this one DoEffect
		// call.
		this.m_mBEffect = null;
	}
	/// <summary>
	/// Computes one wave of hurt on _defender and queues the results: the main damage, shield
	/// reflect, soul-link shares, melee lifesteal, thorns, trap swap and splash. num9 is the damage
	/// dealt. num11 is the same value without the defender's hurt reduction and the immunity
	/// resists, and is used for the reflect.
	/// </summary>
	public void DoHurtEffect(ActorControler _defender, HurtEffect _effect, int _wave = 0)
	{
		ActorInfo info = this.m_attacker.m_Info;
		ActorInfo info2 = _defender.m_Info;
		float num = info.GetAttack();
		float num2 = info.GetPenetration();
		float num3 = info2.GetDefence();
		float num4 = num3 - num2;
		if (num4 < 0f)
		{
			num4 = 0f;
		}
		// Defence after penetration turns into a reduction fraction: 1200 defence minus 200
		// penetration gives 1000 / (1000 + 4000) = 0.2. Penetration above defence gives 0.
		float num5 = num4 / (num4 + 4000f);
		SkillAttackType skillAttackType = this.m_skill.GetAttackType(info2.GetFlyType() == UnitFlyType.GROUND);
		if (skillAttackType == SkillAttackType.NONE)
		{
			skillAttackType = info.GetAttackType();
		}
		// A skill attack type of NONE falls back to the attacker's own type before the table
		// lookup. The skill's type may differ against ground targets.
		float num6 = SkillContext.GetAttackTypeAdd(skillAttackType, info2.GetDefenceType());
		float exAttackTypeAdd = SkillContext.GetExAttackTypeAdd(skillAttackType, info2.GetDefenceType(), info.GetExtHurtAdd());
		num6 += exAttackTypeAdd;
		bool flag = false;
		// Records one bool per call in m_BangList: true when the type multiplier exceeds 1 and
		// this wave's result is NORMAL, so a crit records false.
		if (num6 > 1f && (_defender.m_attackResult[_wave] == AttackResult.NORMAL || _defender.m_attackResult[_wave] == AttackResult.NORMAL))
		{
			flag = true;
		}
		_defender.m_BangList.Add(flag);
		// Flat bonus: effect ExHurt plus per-level growth over level 1, plus the skill's m_exHurt.
		float num8 = _effect.ExHurt + _effect.ExHurtAddByLevel * (float)(this.m_skill.GetLevel() - 1) + this.m_skill.m_exHurt;
		// Example: attack 1000 × (rate 1 + 0) + 100 = 1100; × (1 - 0.2) = 880; × 1.25 type = 1100;
		// then × the attacker's hurt add.
		float num9 = num * (_effect.HurtRate + this.m_skill.m_exHurtPre) + num8;
		num9 *= 1f - num5;
		num9 *= num6;
		num9 *= info.GetHurtAdd();
		// The divisor is 1 plus the defender's hurt reduction. A one-shot m_TempHurtReduce is
		// added and then consumed, so it affects only the first hurt that reads it.
		float num10 = 1f + info2.GetHurtReduce();
		if (_defender.m_TempHurtReduce != 0f)
		{
			num10 += _defender.m_TempHurtReduce;
			_defender.m_TempHurtReduce = 0f;
		}
		// Snapshot taken before the reduction and resists, for the reflect calculation.
		float num11 = num9;
		num9 /= num10;
		// Resist fractions apply only when the area cannot hit that immunity; each factor is
		// floored at 0.
		if (!this.m_curArea.m_CanAttackMagicImmunity)
		{
			float num12 = 1f - info2.GetMagicRit();
			if (num12 < 0f)
			{
				num12 = 0f;
			}
			num9 *= num12;
		}
		if (!this.m_curArea.m_CanAttackPhyImmunity)
		{
			float num13 = 1f - info2.GetPhyRit();
			if (num13 < 0f)
			{
				num13 = 0f;
			}
			num9 *= num13;
		}
		// Crit multiplier from the attacker plus m_ExCirtHurt, never below 1.1.
		if (_defender.m_attackResult[_wave] == AttackResult.CIRTAL)
		{
			float num14 = info.GetCirHurtAdd() + this.m_ExCirtHurt;
			if (num14 < 1.1f)
			{
				num14 = 1.1f;
			}
			num9 *= num14;
			num11 *= num14;
		}
		// A random 95–100% roll applies to both running totals.
		float num15 = UnityEngine.Random.Range(0.95f, 1f);
		num9 *= num15;
		num11 *= num15;
		// Penalty only when the attacker's level is below the defender's: 5% per level, capped at
		// 10 levels. A gap of -4 gives × 0.8, and -15 gives × 0.5.
		int num16 = info.GetRealGamelevel() - info2.GetRealGamelevel();
		if (num16 < 0)
		{
			if (num16 < -10)
			{
				num16 = -10;
			}
			num9 *= 1f + (float)num16 * 0.05f;
			num11 *= 1f + (float)num16 * 0.05f;
		}
		// Flash decays 20% per wave; because chain waves match target order, the third target
		// takes 60%.
		if (this.m_skill.GetSkillSpecialType() == SkillSpecialType.flash)
		{
			num9 *= 1f - 0.2f * (float)_wave;
		}
		// Direct damage is the effect's base plus level growth plus the skill bonus plus the
		// attacker's sacred attack, minus the defender's direct reduction. It bypasses defence and
		// resists.
		float num17 = _effect.DirectHurt + _effect.DirectAddByLevel * (float)(this.m_skill.GetLevel() - 1) + this.m_skill.m_exDirectHurt;
		num17 += info.GetSacredAtk();
		num17 -= info2.GetDirectHurtReduce();
		// Direct damage is split across waves: 300 over 3 waves adds 100 each. The result is
		// floored at 0 before being added.
		if (this.m_skillWave > 1)
		{
			num17 /= (float)this.m_skillWave;
		}
		if (num17 < 0f)
		{
			num17 = 0f;
		}
		num9 += num17;
		num11 += num17;
		num9 *= this.m_ExHurtRate;
		num11 *= this.m_ExHurtRate;
		// BACK always zeroes the hit. If a DUNPAI buff is present, its second effect's rate r
		// reflects num11 × r / (10000 + r) to the attacker, at least 1: r = 2500 gives 1100 × 0.2
		// = 220.
		if (_defender.m_attackResult[_wave] == AttackResult.BACK)
		{
			Buffer buffByType = info2.GetBuffByType(BuffSpecialType.DUNPAI);
			if (buffByType != null)
			{
				DunPaiBEffect dunPaiBEffect = (DunPaiBEffect)buffByType.m_Data.m_Effects[1];
				float num18 = dunPaiBEffect.m_hurtBack + dunPaiBEffect.m_hurtBackAddByLevel * (float)(buffByType.m_Level - 1);
				num18 /= 10000f + num18;
				float num19 = num11 * num18;
				if (num19 < 1f)
				{
					num19 = 1f;
				}
				HpModify hpModify = SkillStatePool.GetHpModify();
				hpModify.m_Type = HPModifyType.HurtBack2;
				hpModify.m_value = (int)num19;
				hpModify.m_wave = _wave;
				hpModify.m_Owner = _defender;
				this.m_attacker.m_hpModifyList.Add(hpModify);
			}
			num9 = 0f;
		}
		// Soul-link sharing runs only for positive damage on a linked defender with living linked
		// teammates.
		if (num9 > 0f && info2.HasSoulLink())
		{
			this.m_LinkList.Clear();
			Buffer buffByType2 = info2.GetBuffByType(BuffSpecialType.SOULLINK);
			ActorControler[] myTeam = BattleManager.Instance().GetCurBattle().GetMyTeam(_defender);
			for (int i = 0; i < 6; i++)
			{
				if (myTeam[i].IsActorAlive(true))
				{
					if (myTeam[i] != _defender)
					{
						if (myTeam[i].m_Info.HasSoulLink())
						{
							this.m_LinkList.Add(myTeam[i]);
						}
					}
				}
			}
			if (this.m_LinkList.size > 0)
			{
				SoulLinkBEffect soulLinkBEffect = (SoulLinkBEffect)buffByType2.m_Data.m_Effects[0];
				// num20 is 1 minus the linked share, so num21 is the shared part. With a share of
				// 0.4, 1000 damage leaves 600 on the defender and 400 to spread.
				float num20 = 1f - (soulLinkBEffect.m_linkPre + soulLinkBEffect.m_addByLevel * (float)(buffByType2.m_Level - 1));
				float num21 = num9 * (1f - num20);
				num9 -= num21;
				// Teammates get equal shares, at least 1 each, only when the defender survives the
				// reduced hit; otherwise the shared part is dropped and the defender still takes
				// only the reduced amount.
				if (_defender.m_Info.GetHp() - num9 > 0f)
				{
					num21 /= (float)this.m_LinkList.size;
					if (num21 < 1f)
					{
						num21 = 1f;
					}
					for (int j = 0; j < this.m_LinkList.size; j++)
					{
						ActorControler actorControler = this.m_LinkList[j];
						HpModify hpModify2 = SkillStatePool.GetHpModify();
						hpModify2.m_Type = HPModifyType.SoulLink;
						hpModify2.m_value = (int)num21;
						hpModify2.m_wave = _wave;
						hpModify2.m_Owner = this.m_attacker;
						actorControler.m_hpModifyList.Add(hpModify2);
						if (!this.m_exEffectList.Contains(actorControler))
						{
							this.m_exEffectList.Add(actorControler);
						}
					}
				}
				this.m_LinkList.Clear();
			}
		}
		// Main damage record; a positive value is also saved as the defender's last hurt HP.
		HpModify hpModify3 = SkillStatePool.GetHpModify();
		hpModify3.m_Type = HPModifyType.Normal;
		hpModify3.m_value = (int)num9;
		hpModify3.m_wave = _wave;
		hpModify3.m_Owner = this.m_attacker;
		_defender.m_hpModifyList.Add(hpModify3);
		if (num9 > 0f)
		{
			_defender.m_Info.SetLastHurtHp((int)Mathf.Abs(num9));
		}
		// Lifesteal, thorns and trap effects trigger only on melee normal attacks against
		// non-machine units.
		if (this.m_skill.isNormalAttack() && info.GetRange() == RangeType.Near && _defender.m_Info.GetMyClass() != UnitClass.Machine)
		{
			// Lifesteal is queued as a negative value on the attacker, at least 1, and is based on
			// post-reduction damage.
			if (info.GetSuckBloodRate(this.m_ExBlood) > 0f)
			{
				float num22 = num9 * info.GetSuckBloodRate(this.m_ExBlood);
				if (num22 <= 1f)
				{
					num22 = 1f;
				}
				HpModify hpModify4 = SkillStatePool.GetHpModify();
				hpModify4.m_Type = HPModifyType.Blood;
				hpModify4.m_value = (int)(-(int)num22);
				hpModify4.m_wave = _wave;
				hpModify4.m_Owner = this.m_attacker;
				this.m_attacker.m_hpModifyList.Add(hpModify4);
			}
			if (info2.GetHurtBack() > 0f)
			{
				float num23 = num9 * info2.GetHurtBack();
				if (num23 <= 1f)
				{
					num23 = 1f;
				}
				HpModify hpModify5 = SkillStatePool.GetHpModify();
				hpModify5.m_Type = HPModifyType.HurtBack;
				hpModify5.m_value = (int)num23;
				hpModify5.m_wave = _wave;
				hpModify5.m_Owner = _defender;
				this.m_attacker.m_hpModifyList.Add(hpModify5);
			}
			// A XIANJING buff on the defender swaps onto a ground attacker: the buff with the next
			// ID up is queued on the attacker with the trap's level and caster, and the trap is
			// queued for removal from the defender.
			Buffer buffByType3 = info2.GetBuffByType(BuffSpecialType.XIANJING);
			if (buffByType3 != null)
			{
				if (info.GetFlyType() == UnitFlyType.GROUND)
				{
					Buffer buff = BuffPool.GetBuff();
					buff.Init(buffByType3.m_ID + 1, this.m_attacker, buffByType3.m_Level, buffByType3.m_Caster);
					HpModify hpModify6 = SkillStatePool.GetHpModify();
					hpModify6.m_Owner = this.m_attacker;
					hpModify6.m_Type = HPModifyType.BuffAdd;
					hpModify6.m_Buffer = buff;
					this.m_attacker.m_BuffertoAdd.Add(hpModify6);
					hpModify6 = SkillStatePool.GetHpModify();
					hpModify6.m_Owner = this.m_attacker;
					hpModify6.m_Type = HPModifyType.BuffRemove;
					hpModify6.m_value = buffByType3.m_ID;
					hpModify6.m_wave = _wave;
					_defender.m_BuffertoRemove.Add(hpModify6);
				}
			}
		}
		// Splash rate is the effect's base plus level growth plus the skill bonus; Hurt passives
		// may add through m_ExSplit before it is used.
		this.m_ExSplit = 0f;
		float num24 = _effect.SputteringRate + _effect.SputteringAddByLevel * (float)(this.m_skill.GetLevel() - 1) + this.m_skill.m_exSputteringRate;
		NList<SkillPassive> allPassiveS = info.GetAllPassiveS();
		for (int k = 0; k < allPassiveS.size; k++)
		{
			SkillPassive skillPassive = allPassiveS[k];
			skillPassive.DoTrigger(PassiveSkillTrigger.Hurt, this.m_attacker, _defender, this.m_skill.GetSkillID());
		}
		num24 += this.m_ExSplit;
		// Splash equals final damage times the rate and hits living teammates of the defender in
		// the same row, at most one index away, with the same fly type.
		if (num24 > 0f)
		{
			int value = (int)(num9 * num24);
			int num25 = _defender.GetMyRow();
			int index = _defender.m_Index;
			UnitFlyType flyType = _defender.m_Info.GetFlyType();
			ActorControler[] myTeam2 = BattleManager.Instance().GetCurBattle().GetMyTeam(_defender);
			for (int l = 0; l < 6; l++)
			{
				ActorControler actorControler2 = myTeam2[l];
				if (actorControler2 != _defender)
				{
					if (actorControler2.GetMyRow() == num25)
					{
						if (Mathf.Abs(actorControler2.m_Index - index) <= 1f)
						{
							if (actorControler2.IsActorAlive(true))
							{
								if (actorControler2.m_Info.GetFlyType() == flyType)
								{
									HpModify hpModify7 = SkillStatePool.GetHpModify();
									hpModify7.m_Type = HPModifyType.Split;
									hpModify7.m_value = value;
									hpModify7.m_wave = _wave;
									hpModify7.m_Owner = this.m_attacker;
									actorControler2.m_hpModifyList.Add(hpModify7);
									// Splash victims join m_exEffectList only on wave 0, which
									// keeps later waves from re-adding them.
									if (_wave == 0)
									{
										this.m_exEffectList.Add(actorControler2);
									}
								}
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Queues an HP or MP change. The amount is scaled from the effect's base actor and lands on
	/// its target actor; each can be the attacker or _defender. Negative amounts are damage and
	/// positive amounts are healing.
	/// </summary>
	public void DoModifyEffect(ActorControler _defender, ModifyEffect _effect, int _wave = 0)
	{
		ActorControler actorControler = _defender;
		if (_effect.m_EffectBase == EffectBase.Attacker)
		{
			actorControler = this.m_attacker;
		}
		ActorControler actorControler2 = _defender;
		if (_effect.m_Target == EffectBase.Attacker)
		{
			actorControler2 = this.m_attacker;
		}
		// Example: direct -200 with -20 per level at level 3 gives -240. Adding pro rate -0.5 ×
		// property 400 gives -440.
		float num = _effect.DirectModify + _effect.DirectAddByLevel * (float)(this.m_skill.GetLevel() - 1);
		float num2 = _effect.m_ProPre + _effect.m_ProPreAddByLevel * (float)(this.m_skill.GetLevel() - 1);
		float proValue = actorControler.m_Info.GetProValue(_effect.m_ProBase);
		num2 *= proValue;
		num += num2;
		// Damage alone gets the level penalty, using game level here; -440 with a gap of -2
		// becomes -396.
		if (num < 0f)
		{
			int num3 = this.m_attacker.m_Info.GetGameLvel() - _defender.m_Info.GetGameLvel();
			if (num3 < 0)
			{
				if (num3 < -10)
				{
					num3 = -10;
				}
				num *= 1f + (float)num3 * 0.05f;
			}
		}
		// HealWave decays 20% per wave, like flash does in DoHurtEffect.
		if (this.m_skill.GetSkillSpecialType() == SkillSpecialType.HealWave)
		{
			num *= 1f - 0.2f * (float)_wave;
		}
		// ModifyedPro 0 means HP and 1 means MP; any other value queues nothing.
		if (_effect.ModifyedPro == 0)
		{
			HpModify hpModify = SkillStatePool.GetHpModify();
			// Damage becomes a positive value typed MaxHurt; healing becomes a negative value
			// typed Normal.
			hpModify.m_Type = ((num <= 0f) ? HPModifyType.MaxHurt : HPModifyType.Normal);
			if (num < 0f)
			{
				if (!this.m_curArea.m_CanAttackMagicImmunity)
				{
					// Resists and soul link read _defender's stats even when the record lands on
					// the attacker.
					float num4 = 1f - _defender.m_Info.GetMagicRit();
					if (num4 < 0f)
					{
						num4 = 0f;
					}
					num *= num4;
				}
				if (!this.m_curArea.m_CanAttackPhyImmunity)
				{
					float num5 = 1f - _defender.m_Info.GetPhyRit();
					if (num5 < 0f)
					{
						num5 = 0f;
					}
					num *= num5;
				}
			}
			// Same sharing as in DoHurtEffect, but on a negative amount: adding the shared part
			// shrinks the damage before it is queued.
			if (num < 0f && _defender.m_Info.HasSoulLink())
			{
				float num6 = -num;
				this.m_LinkList.Clear();
				Buffer buffByType = _defender.m_Info.GetBuffByType(BuffSpecialType.SOULLINK);
				ActorControler[] myTeam = BattleManager.Instance().GetCurBattle().GetMyTeam(_defender);
				for (int i = 0; i < 6; i++)
				{
					if (myTeam[i].IsActorAlive(true))
					{
						if (myTeam[i] != _defender)
						{
							if (myTeam[i].m_Info.HasSoulLink())
							{
								this.m_LinkList.Add(myTeam[i]);
							}
						}
					}
				}
				if (this.m_LinkList.size > 0)
				{
					SoulLinkBEffect soulLinkBEffect = (SoulLinkBEffect)buffByType.m_Data.m_Effects[0];
					float num7 = 1f - (soulLinkBEffect.m_linkPre + soulLinkBEffect.m_addByLevel * (float)(buffByType.m_Level - 1));
					float num8 = num6 * (1f - num7);
					num += num8;
					if (_defender.m_Info.GetHp() + num > 0f)
					{
						num8 /= (float)this.m_LinkList.size;
						if (num8 < 1f)
						{
							num8 = 1f;
						}
						for (int j = 0; j < this.m_LinkList.size; j++)
						{
							ActorControler actorControler3 = this.m_LinkList[j];
							HpModify hpModify2 = SkillStatePool.GetHpModify();
							hpModify2.m_Type = HPModifyType.SoulLink;
							hpModify2.m_value = (int)num8;
							hpModify2.m_wave = _wave;
							hpModify2.m_Owner = this.m_attacker;
							actorControler3.m_hpModifyList.Add(hpModify2);
							if (!this.m_exEffectList.Contains(actorControler3))
							{
								this.m_exEffectList.Add(actorControler3);
							}
						}
					}
					this.m_LinkList.Clear();
				}
			}
			hpModify.m_value = (int)(-(int)num);
			hpModify.m_wave = _wave;
			hpModify.m_Owner = this.m_attacker;
			actorControler2.m_hpModifyList.Add(hpModify);
			if (num < 0f)
			{
				actorControler2.m_Info.SetLastHurtHp((int)Mathf.Abs(num));
			}
		}
		else if (_effect.ModifyedPro == 1)
		{
			// The MP change is queued with the same sign as the computed amount.
			HpModify hpModify3 = SkillStatePool.GetHpModify();
			hpModify3.m_Type = HPModifyType.MP;
			hpModify3.m_value = (int)num;
			hpModify3.m_wave = _wave;
			hpModify3.m_Owner = this.m_attacker;
			actorControler2.m_mpModifyList.Add(hpModify3);
		}
	}
	/// <summary>
	/// Calls in teammates whose ID matches m_Temp1 or m_Temp2. Each living partner able to normal
	/// attack is marked (attacker state 1, partner state 2), listed on the attacker and, when it
	/// has a normal skill, given a fresh pooled context aimed at the same defender before the
	/// battle is notified.
	/// </summary>
	public void DoHeJiEffect(ActorControler _defender, HeJiEffect _effect)
	{
		ActorControler[] myTeam = BattleManager.Instance().GetCurBattle().GetMyTeam(this.m_attacker);
		for (int i = 0; i < myTeam.Length; i++)
		{
			ActorControler actorControler = myTeam[i];
			if (actorControler.IsActorAlive(true))
			{
				if (actorControler.isActorCanNormalAttack())
				{
					if (_effect.m_Temp1 > 0)
					{
						if (actorControler.m_Info.m_ID == _effect.m_Temp1)
						{
							this.m_attacker.m_HeJiState = 1;
							this.m_attacker.m_HeJiList.Add(actorControler);
							actorControler.m_HeJiState = 2;
							ActiveSkill normalSKill = actorControler.m_Info.GetNormalSKill();
							if (normalSKill != null)
							{
								// A partner matching both IDs goes through this twice and gets a
								// second context.
								actorControler.m_SkillContext = SkillContext.GetSkillContext();
								actorControler.m_curSkill = actorControler.m_Info.GetNormalSKill();
								actorControler.m_SkillContext.Init(actorControler.m_curSkill, actorControler, _defender);
								BattleManager.Instance().GetCurBattle().NotifySkillUsed(actorControler, _defender, 0, true, false, true);
							}
						}
					}
					if (_effect.m_Temp2 > 0)
					{
						if (actorControler.m_Info.m_ID == _effect.m_Temp2)
						{
							this.m_attacker.m_HeJiState = 1;
							this.m_attacker.m_HeJiList.Add(actorControler);
							actorControler.m_HeJiState = 2;
							ActiveSkill normalSKill2 = actorControler.m_Info.GetNormalSKill();
							if (normalSKill2 != null)
							{
								actorControler.m_SkillContext = SkillContext.GetSkillContext();
								actorControler.m_curSkill = actorControler.m_Info.GetNormalSKill();
								actorControler.m_SkillContext.Init(actorControler.m_curSkill, actorControler, _defender);
								BattleManager.Instance().GetCurBattle().NotifySkillUsed(actorControler, _defender, 0, true, false, true);
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Moves the defender between rows. Any failure queues a resist record; success records the
	/// move and the effect's back type for the move step.
	/// </summary>
	public void DoChangePosEffect(ActorControler _defender, ChangePosEffect _effect)
	{
		bool flag = false;
		// The miss roll here does not count toward s_skillHit.
		if (this.isSkillMissed(_defender, false) || _defender.isAcotrCanNotChangePos())
		{
			flag = true;
		}
		else if (_effect.m_ChangeType == ChangePosType.BACK)
		{
			// BACK needs the defender in slots 0–2 and the slot three behind it neither alive nor
			// BLOCK; FRONT mirrors this.
			if (_defender.m_Index % 6 >= 3)
			{
				flag = true;
			}
			else
			{
				ActorControler[] myTeam = BattleManager.Instance().GetCurBattle().GetMyTeam(_defender);
				ActorControler actorControler = myTeam[_defender.m_Index % 6 + 3];
				if (actorControler.IsActorAlive(true) || actorControler.CheckActorBuffState(BuffState.BLOCK))
				{
					flag = true;
				}
				else
				{
					_defender.m_changePosState = ChangePosType.BACK;
					_defender.m_ChangedTo = actorControler;
				}
			}
		}
		else if (_effect.m_ChangeType == ChangePosType.FRONT)
		{
			if (_defender.m_Index % 6 < 3)
			{
				flag = true;
			}
			else
			{
				ActorControler[] myTeam2 = BattleManager.Instance().GetCurBattle().GetMyTeam(_defender);
				ActorControler actorControler2 = myTeam2[_defender.m_Index % 6 - 3];
				if (actorControler2.IsActorAlive(true) || actorControler2.CheckActorBuffState(BuffState.BLOCK))
				{
					flag = true;
				}
				else
				{
					_defender.m_changePosState = ChangePosType.FRONT;
					_defender.m_ChangedTo = actorControler2;
				}
			}
		}
		else if (_effect.m_ChangeType == ChangePosType.CHANGEROW)
		{
			// CHANGEROW swaps with the partner slot whether or not that actor is alive; it fails
			// only on BLOCK or a partner that cannot move.
			ActorControler[] myTeam3 = BattleManager.Instance().GetCurBattle().GetMyTeam(_defender);
			ActorControler actorControler3 = null;
			if (_defender.m_Index % 6 < 3)
			{
				actorControler3 = myTeam3[_defender.m_Index % 6 + 3];
			}
			else
			{
				actorControler3 = myTeam3[_defender.m_Index % 6 - 3];
			}
			if (actorControler3.CheckActorBuffState(BuffState.BLOCK) || actorControler3.isAcotrCanNotChangePos())
			{
				flag = true;
			}
			else
			{
				_defender.m_changePosState = ChangePosType.CHANGEROW;
				_defender.m_ChangedTo = actorControler3;
			}
		}
		if (flag)
		{
			HpModify hpModify = SkillStatePool.GetHpModify();
			hpModify.m_Owner = this.m_attacker;
			hpModify.m_Type = HPModifyType.BuffRIt;
			hpModify.m_wave = 0;
			_defender.m_buffRitList.Add(hpModify);
		}
		else
		{
			_defender.m_BackType = _effect.m_BackType;
		}
	}
	/// <summary>
	/// Queues a buff on _defender. Enemy areas roll a miss first and queue a resist on failure;
	/// friendly areas always count as a hit.
	/// </summary>
	public void DoBuffEffect(ActorControler _defender, AddBuffEffect _effect, int _wave = 0)
	{
		if (this.m_curArea.m_Nation == SKillNation.ENEMY)
		{
			if (this.isSkillMissed(_defender, true))
			{
				HpModify hpModify = SkillStatePool.GetHpModify();
				hpModify.m_Owner = this.m_attacker;
				hpModify.m_Type = HPModifyType.BuffRIt;
				hpModify.m_wave = _wave;
				_defender.m_buffRitList.Add(hpModify);
				return;
			}
		}
		else
		{
			SkillContext.s_skillHit++;
		}
		Buffer buff = BuffPool.GetBuff();
		if (this.m_skill.m_exBuffCeng > 0)
		{
			buff.m_exAddNums = this.m_skill.m_exBuffCeng;
		}
		if (this.m_skill.m_exBuffTime > 0f)
		{
			buff.m_exBuffTime = this.m_skill.m_exBuffTime;
		}
		int num = _effect.BufferID;
		// A pending modify-buff effect can replace the buff ID before the buff is built.
		if (this.m_mBEffect != null && this.m_mBEffect.m_BuffID == num)
		{
			num = this.m_mBEffect.m_ReplaceID;
		}
		buff.Init(num, _defender, this.m_skill.GetLevel(), this.m_attacker);
		buff.SetHurtIndex(this.m_attacker);
		HpModify hpModify2 = SkillStatePool.GetHpModify();
		hpModify2.m_Owner = this.m_attacker;
		hpModify2.m_Type = HPModifyType.BuffAdd;
		hpModify2.m_Buffer = buff;
		hpModify2.m_wave = _wave;
		_defender.m_BuffertoAdd.Add(hpModify2);
		// A new SHEEP buff also queues removal of the existing one, so the defender never keeps
		// two.
		if (buff.m_SpecialType == BuffSpecialType.SHEEP)
		{
			Buffer buffByType = _defender.m_Info.GetBuffByType(BuffSpecialType.SHEEP);
			if (buffByType != null)
			{
				HpModify hpModify3 = SkillStatePool.GetHpModify();
				hpModify3.m_Owner = this.m_attacker;
				hpModify3.m_Type = HPModifyType.BuffRemove;
				hpModify3.m_value = buffByType.m_ID;
				_defender.m_BuffertoRemove.Add(hpModify3);
			}
		}
	}
	/// <summary>
	/// Assigns a copy of the summon template to _defender and counts a hit. Before the copy is
	/// stored, any existing summon with the same ID is dismissed, across the whole team for
	/// SpecialSummon and only on _defender otherwise.
	/// </summary>
	public void DoSummonEffect(ActorControler _defender, SummonEffect _effect2)
	{
		SkillContext.s_skillHit++;
		SummonEffect summonEffect = null;
		if (SkillContext.s_freeSummonEffect.size > 0)
		{
			summonEffect = SkillContext.s_freeSummonEffect.Pop();
		}
		else
		{
			summonEffect = new SummonEffect();
		}
		summonEffect.SummonID = _effect2.SummonID;
		summonEffect.SummonTime = _effect2.SummonTime;
		summonEffect.SummonTimeAddBylevel = _effect2.SummonTimeAddBylevel;
		summonEffect.SummonHp = _effect2.SummonHp;
		summonEffect.SummonMp = _effect2.SummonMp;
		summonEffect.SummonHpAddBylevel = _effect2.SummonHpAddBylevel;
		summonEffect.SummonMpAddBylevel = _effect2.SummonMpAddBylevel;
		summonEffect.CanMove = _effect2.CanMove;
		summonEffect.atkJicheng = _effect2.atkJicheng;
		summonEffect.atkJichengAdd = _effect2.atkJichengAdd;
		summonEffect.defJicheng = _effect2.defJicheng;
		summonEffect.defJichengAdd = _effect2.defJichengAdd;
		summonEffect.hpJicheng = _effect2.hpJicheng;
		summonEffect.hpJichengAdd = _effect2.hpJichengAdd;
		if (this.m_skill.GetSkillSpecialType() == SkillSpecialType.SpecialSummon)
		{
			ActorControler[] myTeam = BattleManager.Instance().GetCurBattle().GetMyTeam(_defender);
			for (int i = 0; i < myTeam.Length; i++)
			{
				ActorControler actorControler = myTeam[i];
				if (actorControler.IsActorAlive(true))
				{
					if (actorControler.m_Summon != null)
					{
						if (actorControler.m_Summon.SummonID == summonEffect.SummonID)
						{
							actorControler.SetActorState(ActorState.UNSUMMON2, true, false);
						}
					}
				}
			}
		}
		else if (_defender.m_Summon != null && _defender.m_Summon.SummonID == summonEffect.SummonID)
		{
			_defender.SetActorState(ActorState.UNSUMMON2, true, false);
		}
		_defender.m_Summon = summonEffect;
	}
	/// <summary>
	/// Dispels up to FixDispelCount buffs, plus an extra count added with chance ExtDispelRate.
	/// Level growth applies to both extra values.
	/// </summary>
	public void DoDispelEffect(ActorControler _defender, DispelEffect _effect)
	{
		int num = _effect.FixDispelCount;
		BuffType b = BuffType.Buff;
		if (_effect.DispelType == DisPolType.Bad)
		{
			b = BuffType.DeBuff;
		}
		float num2 = _effect.ExtDispelRate + _effect.ExtDispelRateAddByLevel * (float)(this.m_skill.GetLevel() - 1);
		float num3 = UnityEngine.Random.Range(0f, 1f);
		int num4 = 0;
		if (num2 >= num3)
		{
			num4 = (int)(_effect.ExtDispelCount + _effect.ExtDispelCountAddByLevel * (float)(this.m_skill.GetLevel() - 1));
		}
		num += num4;
		int num5 = 0;
		// Buffs of type Other are never touched. Each matching buff gets its own miss roll, and
		// both resists and removals use up the count.
		for (int i = 0; i < _defender.m_Info.m_BufferList.size; i++)
		{
			if (_defender.m_Info.m_BufferList[i].m_Data.m_BuffType == BuffType.Other)
			{
				continue;
			}
			if (_defender.m_Info.m_BufferList[i].m_Data.m_BuffType == b || _effect.DispelType == DisPolType.All)
			{
				if (this.isSkillMissed(_defender, true))
				{
					HpModify hpModify = SkillStatePool.GetHpModify();
					hpModify.m_Owner = this.m_attacker;
					hpModify.m_Type = HPModifyType.BuffRIt;
					hpModify.m_wave = 0;
					_defender.m_buffRitList.Add(hpModify);
				}
				else
				{
					HpModify hpModify2 = SkillStatePool.GetHpModify();
					hpModify2.m_Owner = this.m_attacker;
					hpModify2.m_Type = HPModifyType.BuffRemove;
					hpModify2.m_value = _defender.m_Info.m_BufferList[i].m_ID;
					_defender.m_BuffertoRemove.Add(hpModify2);
				}
				num5++;
			}
			if (num5 >= num)
			{
				break;
			}
		}
		// Enemy-area dispels also damage summons, meaning Summon-class units or actors with
		// AF.InZhaoHuan: HurtSummon 300 queues value 300 typed MaxHurt.
		if (this.m_curArea.m_Nation == SKillNation.ENEMY)
		{
			if (_defender.CheckFlag(AF.InZhaoHuan, 0) || _defender.m_Info.GetMyClass() == UnitClass.Summon)
			{
				float num6 = _effect.HurtSummon + _effect.HurtSummonAddByLevel * (float)(this.m_skill.GetLevel() - 1);
				num6 = -num6;
				HpModify hpModify3 = SkillStatePool.GetHpModify();
				hpModify3.m_Type = ((num6 <= 0f) ? HPModifyType.MaxHurt : HPModifyType.Normal);
				hpModify3.m_value = (int)(-num6);
				hpModify3.m_wave = 0;
				hpModify3.m_Owner = this.m_attacker;
				_defender.m_hpModifyList.Add(hpModify3);
			}
		}
	}
	/// <summary>
	/// Enemy areas take one stealable Buff from _defender and give a copy, with its level and
	/// remaining time, to the first living non-magic-immune actor in the attacker's team. Friendly
	/// areas move a DeBuff from an ally to the first such enemy.
	/// </summary>
	public void DoStealBuffEffect(ActorControler _defender, StealBuffEffect _effect)
	{
		if (this.m_curArea.m_Nation == SKillNation.ENEMY)
		{
			if (this.isSkillMissed(_defender, true))
			{
				HpModify hpModify = SkillStatePool.GetHpModify();
				hpModify.m_Owner = this.m_attacker;
				hpModify.m_Type = HPModifyType.BuffRIt;
				hpModify.m_wave = 0;
				_defender.m_buffRitList.Add(hpModify);
				return;
			}
			// Removal is queued even when no receiver qualifies, so the buff can be lost without
			// being passed on.
			Buffer stealBuff = _defender.m_Info.GetStealBuff(BuffType.Buff);
			if (stealBuff != null)
			{
				HpModify hpModify2 = SkillStatePool.GetHpModify();
				hpModify2.m_Owner = this.m_attacker;
				hpModify2.m_Type = HPModifyType.BuffRemove;
				hpModify2.m_value = stealBuff.m_ID;
				_defender.m_BuffertoRemove.Add(hpModify2);
			}
			ActorControler[] myTeam = BattleManager.Instance().GetCurBattle().GetMyTeam(this.m_attacker);
			for (int i = 0; i < myTeam.Length; i++)
			{
				ActorControler actorControler = myTeam[i];
				if (stealBuff != null && actorControler.IsActorAlive(true) && !actorControler.m_Info.GetMaigicImmunity())
				{
					this.m_effectList.Add(actorControler);
					Buffer buff = BuffPool.GetBuff();
					buff.Init(stealBuff.m_ID, actorControler, stealBuff.m_Level, this.m_attacker);
					buff.SetHurtIndex(this.m_attacker);
					buff.SetTimeByOther(stealBuff);
					HpModify hpModify3 = SkillStatePool.GetHpModify();
					hpModify3.m_Owner = this.m_attacker;
					hpModify3.m_Type = HPModifyType.BuffAdd;
					hpModify3.m_Buffer = buff;
					hpModify3.m_wave = 0;
					actorControler.m_BuffertoAdd.Add(hpModify3);
					break;
				}
			}
		}
		else
		{
			SkillContext.s_skillHit++;
			Buffer stealBuff2 = _defender.m_Info.GetStealBuff(BuffType.DeBuff);
			if (stealBuff2 != null)
			{
				HpModify hpModify4 = SkillStatePool.GetHpModify();
				hpModify4.m_Owner = this.m_attacker;
				hpModify4.m_Type = HPModifyType.BuffRemove;
				hpModify4.m_value = stealBuff2.m_ID;
				_defender.m_BuffertoRemove.Add(hpModify4);
			}
			ActorControler[] otherTeam = BattleManager.Instance().GetCurBattle().GetOtherTeam(this.m_attacker);
			for (int j = 0; j < otherTeam.Length; j++)
			{
				ActorControler actorControler2 = otherTeam[j];
				if (stealBuff2 != null && actorControler2.IsActorAlive(true) && !actorControler2.m_Info.GetMaigicImmunity())
				{
					this.m_effectList.Add(actorControler2);
					Buffer buff2 = BuffPool.GetBuff();
					buff2.Init(stealBuff2.m_ID, actorControler2, stealBuff2.m_Level, this.m_attacker);
					buff2.SetHurtIndex(this.m_attacker);
					buff2.SetTimeByOther(stealBuff2);
					HpModify hpModify5 = SkillStatePool.GetHpModify();
					hpModify5.m_Owner = this.m_attacker;
					hpModify5.m_Type = HPModifyType.BuffAdd;
					hpModify5.m_Buffer = buff2;
					hpModify5.m_wave = 0;
					actorControler2.m_BuffertoAdd.Add(hpModify5);
					break;
				}
			}
		}
	}
	/// <summary>
	/// Stores the revive effect on the actor for later use.
	/// </summary>
	public void DoReliveBuffEffect(ActorControler _defender, ReLiveEffect _effect)
	{
		_defender.m_Relive = _effect;
	}
	/// <summary>
	/// Queues a state clear; enemy areas can be resisted by a miss roll, and friendly areas count a
	/// hit.
	/// </summary>
	public void DoClearStateEffect(ActorControler _defender, ClearStateEffect _effect)
	{
		if (this.m_curArea.m_Nation == SKillNation.ENEMY)
		{
			if (this.isSkillMissed(_defender, true))
			{
				HpModify hpModify = SkillStatePool.GetHpModify();
				hpModify.m_Owner = this.m_attacker;
				hpModify.m_Type = HPModifyType.BuffRIt;
				hpModify.m_wave = 0;
				_defender.m_buffRitList.Add(hpModify);
				return;
			}
		}
		else
		{
			SkillContext.s_skillHit++;
		}
		HpModify hpModify2 = SkillStatePool.GetHpModify();
		hpModify2.m_Owner = this.m_attacker;
		hpModify2.m_Type = HPModifyType.StateClear;
		hpModify2.m_StateToClear = _effect.m_State;
		_defender.m_StateToClear.Add(hpModify2);
	}
	/// <summary>
	/// Queues level-scaled damage on _defender and self-damage on the attacker; the self record has
	/// no owner.
	/// </summary>
	public void DoZiBaoEffect(ActorControler _defender, ZiBaoEffect _effect)
	{
		float num = _effect.m_OtherHurtHp + _effect.m_OtherHurtHpAdd * (float)(this.m_skill.GetLevel() - 1);
		float num2 = _effect.m_MyhurtHp + _effect.m_MyhurtHpAdd * (float)(this.m_skill.GetLevel() - 1);
		HpModify hpModify = SkillStatePool.GetHpModify();
		hpModify.m_Owner = this.m_attacker;
		hpModify.m_Type = HPModifyType.Normal;
		hpModify.m_value = (int)num;
		_defender.m_hpModifyList.Add(hpModify);
		hpModify = SkillStatePool.GetHpModify();
		hpModify.m_Owner = null;
		hpModify.m_Type = HPModifyType.Normal;
		hpModify.m_value = (int)num2;
		this.m_attacker.m_hpModifyList.Add(hpModify);
	}
	/// <summary>
	/// Drains a fraction of the defender's move bar: 80 × 0.25 = 20 queues -20 MP on the defender
	/// and +20 EXMP on the attacker.
	/// </summary>
	public void DoManaSuckEffect(ActorControler _defender, ManaSuckEffect _effect, int _wave = 0)
	{
		float num = _defender.m_Info.GetMoveBar();
		num *= _effect.m_SuckPre;
		HpModify hpModify = SkillStatePool.GetHpModify();
		hpModify.m_Type = HPModifyType.MP;
		hpModify.m_value = (int)(-(int)num);
		hpModify.m_wave = _wave;
		hpModify.m_Owner = this.m_attacker;
		_defender.m_mpModifyList.Add(hpModify);
		hpModify = SkillStatePool.GetHpModify();
		hpModify.m_Type = HPModifyType.EXMP;
		hpModify.m_value = (int)num;
		hpModify.m_wave = _wave;
		hpModify.m_Owner = this.m_attacker;
		this.m_attacker.m_mpModifyList.Add(hpModify);
	}
	/// <summary>
	/// Spawns a sequence of summons numbered by s_skillHit: with m_Count1 = 2 and m_Count2 = 1,
	/// calls 1 and 2 use m_Summon1, call 3 uses m_Summon2, and later calls do nothing. Other hits
	/// counted earlier in the same skill shift this numbering.
	/// </summary>
	public void DoSummerEffect2(ActorControler _defender, SummonEffect2 _effect)
	{
		if (SkillContext.s_skillHit >= _effect.m_Count1 + _effect.m_Count2)
		{
			return;
		}
		SkillContext.s_skillHit++;
		SummonEffect summonEffect = null;
		if (SkillContext.s_freeSummonEffect.size > 0)
		{
			summonEffect = SkillContext.s_freeSummonEffect.Pop();
		}
		else
		{
			summonEffect = new SummonEffect();
		}
		if (SkillContext.s_skillHit > _effect.m_Count1)
		{
			summonEffect.SummonID = _effect.m_Summon2;
		}
		else
		{
			summonEffect.SummonID = _effect.m_Summon1;
		}
		// These summons get fixed 100 HP and MP values and no level growth, unlike DoSummonEffect,
		// which copies them from the template.
		summonEffect.SummonHp = 100f;
		summonEffect.SummonHpAddBylevel = 0f;
		summonEffect.SummonMp = 100f;
		summonEffect.SummonMpAddBylevel = 0f;
		summonEffect.SummonTime = _effect.m_SummonTime;
		summonEffect.SummonTimeAddBylevel = 0f;
		summonEffect.CanMove = _effect.CanMove;
		if (_defender.m_Summon != null && _defender.m_Summon.SummonID == summonEffect.SummonID)
		{
			_defender.SetActorState(ActorState.UNSUMMON2, true, false);
		}
		_defender.m_Summon = summonEffect;
	}
	/// <summary>
	/// Queues removal of one fixed buff ID; enemy areas may be resisted by a miss roll.
	/// </summary>
	public void DoRemoveBuffEffect(ActorControler _defender, RemoveBuffEffect _effect)
	{
		if (this.m_curArea.m_Nation == SKillNation.ENEMY)
		{
			if (this.isSkillMissed(_defender, true))
			{
				HpModify hpModify = SkillStatePool.GetHpModify();
				hpModify.m_Owner = this.m_attacker;
				hpModify.m_Type = HPModifyType.BuffRIt;
				hpModify.m_wave = 0;
				_defender.m_buffRitList.Add(hpModify);
				return;
			}
		}
		else
		{
			SkillContext.s_skillHit++;
		}
		HpModify hpModify2 = SkillStatePool.GetHpModify();
		hpModify2.m_Owner = this.m_attacker;
		hpModify2.m_Type = HPModifyType.BuffRemove;
		hpModify2.m_value = _effect.m_BuffID;
		_defender.m_BuffertoRemove.Add(hpModify2);
	}
	/// <summary>
	/// Sends an effect to its handler by m_Type; the object must be the matching subclass or the
	/// cast throws. Unlisted types are ignored. Only Hurt, Modify and Buff receive the wave index,
	/// and ManaSuck always uses wave 0.
	/// </summary>
	public void DoSimpleEffect(ActorControler _defender, SKillEffect _effect, int _curWave = 0)
	{
		switch (_effect.m_Type)
		{
		case SkillEffectType.Hurt:
		{
			HurtEffect hurtEffect = (HurtEffect)_effect;
			this.DoHurtEffect(_defender, hurtEffect, _curWave);
			break;
		}
		case SkillEffectType.Modify:
		{
			ModifyEffect modifyEffect = (ModifyEffect)_effect;
			this.DoModifyEffect(_defender, modifyEffect, _curWave);
			break;
		}
		case SkillEffectType.Buff:
		{
			AddBuffEffect addBuffEffect = (AddBuffEffect)_effect;
			this.DoBuffEffect(_defender, addBuffEffect, _curWave);
			break;
		}
		case SkillEffectType.Summon:
		{
			SummonEffect effect = (SummonEffect)_effect;
			this.DoSummonEffect(_defender, effect);
			break;
		}
		case SkillEffectType.Dispel:
		{
			DispelEffect dispelEffect = (DispelEffect)_effect;
			this.DoDispelEffect(_defender, dispelEffect);
			break;
		}
		case SkillEffectType.StealBuff:
		{
			StealBuffEffect stealBuffEffect = (StealBuffEffect)_effect;
			this.DoStealBuffEffect(_defender, stealBuffEffect);
			break;
		}
		case SkillEffectType.RELIVE:
		{
			ReLiveEffect effect = (ReLiveEffect)_effect;
			this.DoReliveBuffEffect(_defender, effect);
			break;
		}
		case SkillEffectType.RemoveBuff:
		{
			RemoveBuffEffect removeBuffEffect = (RemoveBuffEffect)_effect;
			this.DoRemoveBuffEffect(_defender, removeBuffEffect);
			break;
		}
		case SkillEffectType.CLEARSTATE:
		{
			ClearStateEffect clearStateEffect = (ClearStateEffect)_effect;
			this.DoClearStateEffect(_defender, clearStateEffect);
			break;
		}
		case SkillEffectType.ZiBao:
		{
			ZiBaoEffect ziBaoEffect = (ZiBaoEffect)_effect;
			this.DoZiBaoEffect(_defender, ziBaoEffect);
			break;
		}
		case SkillEffectType.ManaSuck:
		{
			ManaSuckEffect manaSuckEffect = (ManaSuckEffect)_effect;
			this.DoManaSuckEffect(_defender, manaSuckEffect, 0);
			break;
		}
		case SkillEffectType.Summon2:
		{
			SummonEffect2 effect = (SummonEffect2)_effect;
			this.DoSummerEffect2(_defender, effect);
			break;
		}
		case SkillEffectType.ChangePos:
		{
			ChangePosEffect effect = (ChangePosEffect)_effect;
			this.DoChangePosEffect(_defender, effect);
			break;
		}
		case SkillEffectType.HeJi:
		{
			HeJiEffect heJiEffect = (HeJiEffect)_effect;
			this.DoHeJiEffect(_defender, heJiEffect);
			break;
		}
		}
	}
}
