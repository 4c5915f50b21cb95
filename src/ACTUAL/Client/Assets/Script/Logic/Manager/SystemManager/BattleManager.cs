/*
 * Runs a battle on the client side. A lazily created singleton builds up to three Battle stages
 * under the battle scene object and fills the six own-side actor slots from the lineup source that
 * matches the battle type. It then hands the current stage to Battle for play. Loading is
 * asynchronous: the player-init methods and InitBattle count the actor models and HUDs still
 * pending in two static counters, NotifyActorLoaded and NotiyHudInit count them down, and
 * CheckCanGoToNext reports when both reach zero. StartNextBattle moves the same own actors onto
 * the next stage. ExitBattle tears everything down and sends the player to the screen chosen by
 * s_ExitGame.
 */
using UnityEngine;
using WNData = common.GoodsItem;

public class BattleManager
{
    /// <summary>
    /// Backing field for the singleton; created on the first Instance call and never replaced
    /// afterwards.
    /// </summary>
    private static BattleManager _instance;
	/// <summary>
	/// Size of m_Battles. Every Init*BattleData method writes S_BattleCount stages into that array,
	/// so a stage count above this value would index past its end.
	/// </summary>
	public const int MAX_BATTLE_COUNT = 3;
    /// <summary>
    /// Index into m_Battles of the stage being played. The player-init methods and EndBattle reset
    /// it to 0, and only StartNextBattle advances it.
    /// </summary>
    public int m_curBattle = 0;   
   
    /// <summary>
    /// Corpse pool taken from Poolmanager.Pools by InitCorpsePool, which preloads five copies of
    /// the corpse prefab on first use.
    /// </summary>
    public SpawnPool m_CorpsePool;
   
    /// <summary>
    /// Battle type that selects branches in IsRealBattle, the rule checks, StartBattle's auto
    /// setting, StartNextBattle's boss show and InitBattle_Player's helper and HP handling.
    /// </summary>
    public BattleType m_BattleType = BattleType.NORMAL;

    /*********显示伏魔塔boss背景相关***********/
    public  bool HasSetDisApper =false;
    /// <summary>
    /// Instantiated once by InitCorpsePool and left inactive there.
    /// </summary>
    public GameObject m_BCube;
    /// <summary>
    /// Created inactive by InitCorpsePool. ShowCube activates it under the current stage's scene
    /// flag, and HidenCube deactivates it and detaches it again.
    /// </summary>
    public GameObject m_SuDuXian;
    public bool m_isShowCube =  false;
    /// <summary>
    /// Skybox saved by ShowCube before it clears RenderSettings.skybox, and put back by HidenCube.
    /// </summary>
    public Material m_SkyM;
	public bool m_ShowBlack = false;//过场地图是否显示黑色背景
    /// <summary>
    /// Map boss rule read by isAkillRule, isBossBloodRule and isDropWood. Because each check tests
    /// the battle type first, it is only dereferenced in MAP_BOSS battles and must be set before
    /// those checks run there.
    /// </summary>
    public static mapboss.MapBossAwardRuleItem s_Rule;
    /// <summary>
    /// Parallel to BattleUIData.s_BattleGoods: entry i holds the encoded position (group * 10 +
    /// slot) where the i-th good is shown. It is null when there are no goods.
    /// </summary>
    public static int[] m_AllNpcItems;
    /// <summary>
    /// Every occupied NPC position of the current battle, encoded as group * 10 + slot;
    /// GetAllBattleNpc clears and rebuilds it on each call.
    /// </summary>
    public static NList<int> m_AllNpcLists;
    /// <summary>
    /// Holder object for the attacker marker, created on first AttachAttackerEffect call and reused
    /// afterwards; m_DefenderEffect and m_ShowBossEffect follow the same pattern.
    /// </summary>
    public GameObject m_AttackerEffect;
    public GameObject m_DefenderEffect;
    public GameObject m_ShowBossEffect;
    /// <summary>
    /// Stage slots. Each Init* method creates a Battle component only when its slot is still null,
    /// so stages persist and are re-initialised across battles.
    /// </summary>
    public Battle[] m_Battles = new Battle[MAX_BATTLE_COUNT];
    public bool m_IsLeft = true;
    /// <summary>
    /// Actors hidden by the last SetDisAppear call, kept so ClearDisApper restores exactly those.
    /// </summary>
    public NList<ActorControler> m_DisList = new NList<ActorControler>();
    /// <summary>
    /// Cleared at the start of every battle by StartBattle.
    /// </summary>
    public static NList<ActorControler> s_DieActors= new NList<ActorControler>();

    /// <summary>
    /// HUDs still waiting to be initialised. InitBattle sets it to 12, one for each own and enemy
    /// slot, and subtracts one for each HUD that already exists. NotiyHudInit subtracts the rest.
    /// </summary>
    public  static int s_NeedInitedHudCount;
    /// <summary>
    /// Own actor models still loading. The player-init methods add one per LoadActor request, and
    /// NotifyActorLoaded subtracts one for each own-slot model that arrives.
    /// </summary>
    public static int s_NeedInitedActorCount;

    /// <summary>
    /// Euler rotation that turns the attacker and boss markers half a turn about Y when needRotate
    /// is set.
    /// </summary>
    public Vector3 _ROTATE_2 = new Vector3(0, 180, 0);
    /// <summary>
    /// Local offset from the actor model's origin where the attacker and boss markers are placed;
    /// it is applied before the marker is detached.
    /// </summary>
    public Vector3 m_AEPos = new Vector3(0, 0.03f, 0);
    /// <summary>
    /// Lineup indices returned for helper heroes added in InitBattle_Player; a non-zero size later
    /// triggers helper removal and the ship load.
    /// </summary>
    public NList<int> m_CurHelperIndex = new NList<int>();

    public static int s_BattleStars = 3;
    public static int s_BattleExp = 15;
    public static int s_ExpType = 2;//2为显示人物经验，1为显示坐骑经验， 不存为队长经验
    public static int s_BattleExp2 = 1;//1为显示坐骑经验， 不存为队长经验
    /// <summary>
    /// Total gold that GetAllBattleNpc splits into s_NpcMoney and s_BossMoney.
    /// </summary>
    public static int s_BattleGold = 1567;
    public static int s_BattleGoldType = 5;
    public static int s_AllBattleNpc = 0;
    public static int s_NpcMoney = 0;
    public static int s_BossMoney = 1;
    public static int s_BattleRecord = 0;//录像里的经验或者晶石
    public static int s_BattleRecord2 = 0;//录像里的坐骑经验
    public static int s_BattleRecord3 = 0;//录像里的十万进制的科技礼包经验

    /// <summary>
    /// Number of stages in the current battle, set by each Init*BattleData method. StartNextBattle
    /// compares m_curBattle + 1 with it to detect the final stage.
    /// </summary>
    public static int S_BattleCount = MAX_BATTLE_COUNT;
    /// <summary>
    /// NPC ids read by InitFakePlayer, one per own slot, so it must hold at least six entries.
    /// </summary>
    public static short[] FAKEHERO = { 43, 44, 45, 38, 40, 42 };
    public static bool[] FAKEAUTO = { true, false, false, true, false, true };

    public static short[] FAKENPC = { 48, 47, 46, 49, 50, 51 };

    public static int BOSS_GRID = 6;

    public static short BOSS_ID = 4;

    //打开关闭战斗界面时用这个值，来知道手动打开关闭的界面走的哪个关闭方法；
    //目前的一个用处是设置对残害界面的发送哪个协议
    public static int s_PvpType = 0;

    /// <summary>
    /// Set before ExitBattle is called to pick the screen and messages that follow teardown. Empty
    /// matches no branch, so only the common teardown runs.
    /// </summary>
    public static ExitType s_ExitGame = ExitType.Empty;
    /// <summary>
    /// Read only by the Infinite_Trail exit branch and cleared at the end of every ExitBattle, so
    /// it applies to a single exit.
    /// </summary>
    public static bool s_ExitAndBack = false;
    //判断当前战斗录像是不是从主城开始
    public static bool s_RecordFromeCity = false;
    public static bool s_RecordInChat = false;
    /// <summary>
    /// Checked by the Record exit branch; when true it takes the city route and sends the PvpBest
    /// init message.
    /// </summary>
    public static bool s_RecordFromZuiQiang = false;
    /// <summary>
    /// Only has effect in the Record exit branch when s_RecordFromeCity is true and
    /// s_RecordFromZuiQiang is false.
    /// </summary>
    public static bool s_RecordFromRank = false;

    /// <summary>
    /// Creates the manager on the first call. That same call also fills
    /// Battle.s_ActorControlers[0..5] with fresh controllers whose m_Index and m_BaseIndex equal
    /// the slot, so own-side controllers exist before any init method runs. Later calls return the
    /// same object without touching the controllers.
    /// </summary>
    public static BattleManager Instance()
    {
        if (_instance == null)
        {
            _instance = new BattleManager();
            if(_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(BattleManager) + " as singleton!");
            }
            // Runs only on first creation, so these controller objects live for the whole session;
            // the player-init methods re-initialise them but never replace them.
            for (int i = 0; i < 6; ++i)
            {
                Battle.s_ActorControlers[i] = new ActorControler();
                Battle.s_ActorControlers[i].m_Index = i;
                Battle.s_ActorControlers[i].m_BaseIndex = i;
            }
        }
        return _instance;
    }
    /// <summary>
    /// True for the battle types listed. Types not listed, such as GUIDE and FAKE_TYPE_1 used
    /// elsewhere here, return false. ExitBattle uses the result to decide whether to set the camera
    /// background to black.
    /// </summary>
    public bool IsRealBattle()
    {
        return m_BattleType == BattleType.NORMAL ||
                m_BattleType == BattleType.PVP ||
                m_BattleType == BattleType.PVP2 ||
                m_BattleType == BattleType.BATTLEFIGHT ||
                m_BattleType == BattleType.TBC ||
                m_BattleType == BattleType.RES_LOOT ||
                m_BattleType == BattleType.RECORD ||
                m_BattleType == BattleType.MAP_BOSS ||
                m_BattleType == BattleType.HERO_TRIAL ||
                m_BattleType == BattleType.WORLD_TREE ||
                m_BattleType == BattleType.RAID_GLYPH ||
                m_BattleType == BattleType.INFINITE_TRAIL ||
                m_BattleType == BattleType.UNION_RAID ||
                m_BattleType == BattleType.TEAM_FIGHT ||
                m_BattleType == BattleType.OTHER_CITY;
    }
    /// <summary>
    /// Safe to call repeatedly: each of the three objects is created only while its field is null.
    /// That is why every Init*BattleData method can end with this call without duplicating pools or
    /// objects.
    /// </summary>
    public void InitCorpsePool()
    {
        if (m_CorpsePool == null)
        {
            m_CorpsePool = Poolmanager.Pools.Get(0);
            m_CorpsePool.Init(Resources.Load("corpse/603/corpse"), 5);
        }
        if (m_BCube == null)
        {
            m_BCube = (UnityEngine.Object.Instantiate(Resources.Load("BCube/BCube")) as GameObject);
            m_BCube.SetActive(false);
        }
        if(m_SuDuXian == null)
        {
            m_SuDuXian = (UnityEngine.Object.Instantiate(Resources.Load("Effect/skill/suduxian02/suduxian02")) as GameObject);
            m_SuDuXian.SetActive(false);
        }
    }
    /// <summary>
    /// Hides every actor of the current stage except the attacker and disabled slots. The 12
    /// indices cover 6 own and 6 enemy actors. The HUD is picked by the actor's m_Index, not by the
    /// loop counter. Hidden actors are not added to m_DisList, so ClearDisApper does not bring them
    /// back.
    /// </summary>
    public void SetRealDisAppear(ActorControler _attacker)
    {
        int count = 12;
        ActorControler actor = null;
        Hud _hud = null;
        for (int i = 0; i < count; ++i)
        {
            actor = GetCurBattle().GetActorByIndex(i);
            if (actor == _attacker)
            {
                continue;
            }
            if (actor.CheckFlag(AF.Disabled) == true)
            {
                continue;
            }
            actor.SetRealDisAppear();
            _hud = UIManager.Instance().m_Huds[actor.m_Index];
            _hud.SetState(HUDState.Hidden);
        }

    }

    /// <summary>
    /// 将不是攻击者、不是被攻击者、不是对剧情有影响的角色设置为disappear
    /// </summary>
    /// <param name="_attacker"></param>
    /// <param name="_defender"></param>
    /// <param name="_EffectList"></param>
    public void SetDisAppear(ActorControler _attacker, ActorControler _defender, NList<ActorControler> _EffectList)
    {
        // Only the first call after ClearDisApper does any work. Later calls return at once, even
        // with a different attacker or defender, until ClearDisApper resets the guard.
        if (HasSetDisApper == true)
            return;
        HasSetDisApper = true;
        m_DisList.Clear();
        ActorControler actor = null;
        Hud _hud = null;
        bool isDontDis = false;
        // Walks all 12 actor indices of the current stage. Disabled slots are left alone whether
        // or not they would be kept.
        for (int i = 0; i < 12; ++i)
        {
            actor = GetCurBattle().GetActorByIndex(i);
            if (actor.CheckFlag(AF.Disabled) == true)
            {
                continue;
            }
            isDontDis = false;
            if (actor == _attacker)
            {
                isDontDis = true;
            }
            if (actor == _defender)
            {
                isDontDis = true;
            }
            // _EffectList must be non-null, since Contains is called on it for every enabled
            // actor.
            if (_EffectList.Contains(actor) == true)
            {
                isDontDis = true;
            }
            
            // A kept actor that still carries DisAppear2 is brought back and its HUD bar shown.
            // Kept actors without that flag are not touched.
            if(isDontDis ==true)
            {
                if (actor.CheckFlag(AF.DisAppear2) == true)
                {
                    actor.ClearRealDisAppear();
                    _hud = UIManager.Instance().m_Huds[actor.m_Index];
                    _hud.SetState(HUDState.ShowBar);
                }
            }
            else
            {
                // For an actor to hide that has DisAppear2, the flag is swapped for DisAppear
                // without calling SetDisappear and without touching its HUD. Any other actor is
                // hidden through SetDisappear(true) and its HUD is hidden. Both kinds go into
                // m_DisList.
                if (actor.CheckFlag(AF.DisAppear2) == true)
                {
                    actor.SetFlag(AF.DisAppear);
                    actor.ClearFlag(AF.DisAppear2);
                }
                else
                {
                    actor.SetDisappear(true);
                    _hud = UIManager.Instance().m_Huds[actor.m_Index];
                    _hud.SetState(HUDState.Hidden);
                }
                m_DisList.Add(actor);
            }
        }
    }

    /// <summary>
    /// 清除set disappear的角色
    /// </summary>
    public void ClearDisApper()
    {
        // Does nothing unless a SetDisAppear is pending. Otherwise it calls SetDisappear(false) on
        // every listed actor, including those that only had their flags swapped, then empties the
        // list.
        if (HasSetDisApper == true)
        {
            HasSetDisApper = false;
            ActorControler actor = null;
           
            // The size is read once before the loop because the list is not changed until Clear
            // afterwards.
            int _Max = m_DisList.size;
            for (int i = 0; i < _Max; ++i)
            {
               actor = m_DisList[i];
               actor.SetDisappear(false);
            }
            m_DisList.Clear();
            return;
        }
    }
    /// <summary>
    /// The m_isShowCube guard makes repeated calls do nothing. Without it, a second call would save
    /// the already-cleared null skybox into m_SkyM, and HidenCube could not restore the original.
    /// </summary>
    public void ShowCube()
    {
        if (m_isShowCube == true)
        {
            return;
        }
        m_isShowCube = true;
        m_SkyM = RenderSettings.skybox;
        RenderSettings.skybox = null;

        if (m_SuDuXian != null)
        {
            m_SuDuXian.gameObject.SetActive(true);
            // Parented under the current stage's scene flag, so the stage must be initialised
            // before this runs.
            m_SuDuXian.transform.parent = GetCurBattle().m_SceneFlag;
            UtilTools.InitGameObject(m_SuDuXian);
            // With no skybox, the camera clears depth only and image effects are switched off
            // while the backdrop is shown.
            CameraManager.Instance().m_Camera.clearFlags = CameraClearFlags.Depth;
            CameraManager.Instance().DisAbleImgEffect();
        }
        // Removes layer 9 from the camera's culling mask; this is the same layer InitBattle_Camera
        // adds back with 1 << 9.
        CameraManager.Instance().SetCullingMask(9, false);

    }
    /// <summary>
    /// Reverses ShowCube only if it ran. The skybox and layer 9 come back even when m_SuDuXian is
    /// null, while the clear flags are reset only when it exists.
    /// </summary>
    public void HidenCube()
    {
        if (m_isShowCube == false)
        {
            return;
        }
        m_isShowCube = false;
        RenderSettings.skybox = m_SkyM;
        if (m_SuDuXian != null)
        {
            m_SuDuXian.gameObject.SetActive(false);
            m_SuDuXian.transform.parent = null;
            CameraManager.Instance().m_Camera.clearFlags = CameraClearFlags.Skybox;
        }
        CameraManager.Instance().SetCullingMask(9, true);
    }
    /// <summary>
    /// True only in a MAP_BOSS battle whose rule has condType 1 or 2 and an attriItem with
    /// attriType 3. For example, condType 2 with attriType 3 gives true, and condType 2 with a null
    /// attriItem gives false.
    /// </summary>
    public bool isDropWood()
    {
        if (isAkillRule() || isBossBloodRule())
        {
            if (s_Rule.attriItem != null)
            {
                if (s_Rule.attriItem.attriType == 3)
                {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// Uses &amp;&amp; so s_Rule is only read once the battle type is known to be MAP_BOSS; in any
    /// other battle a null rule does no harm.
    /// </summary>
    public bool isAkillRule()
    {
        if ((m_BattleType == BattleType.MAP_BOSS) && s_Rule.condType == 2)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Same guard as isAkillRule, matching condType 1 instead of 2.
    /// </summary>
    public bool isBossBloodRule()
    {
        if ((m_BattleType == BattleType.MAP_BOSS) && s_Rule.condType == 1)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Rebuilds the NPC position list for the current battle, splits the gold between ordinary NPCs
    /// and the boss, and assigns each dropped good a position to appear at. Positions are encoded
    /// as group * 10 + slot. Battle data rows are looked up once per group, so every group up to
    /// ActorDataManager.s_MaxGroup must have a row.
    /// </summary>
    public static void GetAllBattleNpc()
    {
        if (m_AllNpcLists == null)
        {
            m_AllNpcLists = new NList<int>();
        }
        else
        {
            m_AllNpcLists.Clear();
        }
        if (BattleUIData.s_BattleGoods != null && BattleUIData.s_BattleGoods.Count > 0)
        {
            m_AllNpcItems = new int[BattleUIData.s_BattleGoods.Count];
        }
        else
        {
            m_AllNpcItems = null;
        }
        s_AllBattleNpc = 0;
        int t_BossPos = 0;
        // The row key combines battle id and 1-based group: battle 10003, group 0 gives 10003 *
        // 10000 + 1 = 100030001.
        for (int i = 0; i < ActorDataManager.s_MaxGroup; i++)
        {
            int _BattleId = ActorDataManager.CurBattleID * 10000 + (i + 1);
            battle_npc _BattleNpc = (battle_npc)DataManager.s_Battle_npc[_BattleId];
            for (int j = 0; j < 6; ++j)
            {
                if (_BattleNpc.npcs[j] > 0)
                {
                    s_AllBattleNpc++;
                    // Example: group 1, slot 3 is stored as 13. Slots with an NPC id of 0 or less
                    // are not counted.
                    m_AllNpcLists.Add(i * 10 + j);
                }
                // This test sits inside the slot loop but only reads the group row, so it repeats
                // per slot with the same result. A later group with a boss overwrites an earlier
                // one. bossGridId is 1-based: group 2 with bossGridId 4 gives 2 * 10 + 3 = 23.
                if (_BattleNpc.bossGridId != 0)
                {
                    t_BossPos = _BattleNpc.bossGridId - 1;
                    t_BossPos = i * 10 + t_BossPos;
                }
            }
        }
        // Integer division. With 1567 gold and 5 NPCs, s_NpcMoney = 1567 / 6 = 261, and
        // s_BossMoney = 1567 - 261 * 4 = 523.
        s_NpcMoney = s_BattleGold / (s_AllBattleNpc + 1);
        s_BossMoney = s_BattleGold - s_NpcMoney * (s_AllBattleNpc - 1);
        int t_Size = BattleUIData.s_BattleGoods != null ? BattleUIData.s_BattleGoods.Count : 0;
        // With no goods nothing is placed. A single good always goes to the boss position. With
        // several goods, the best one goes to the boss and the others to random NPC positions.
        if (t_Size == 0)
        {
        }
        else if (t_Size == 1)
        {
            m_AllNpcItems[0] = t_BossPos;
        }
        else
        {

            int t_Index = 0;
            int t_Quality = 0;
            // Finds the good with the highest qualityType. The strict > keeps the first on ties,
            // and index 0 is used if no quality exceeds 0.
            for (int i = 0; i < t_Size; ++i)
            {
                WNData _Data = BattleUIData.s_BattleGoods[i];
                int _ItemId = _Data.goodsId;
                goods_base _GoodBase = DataManager.Instance().GetGoodsFromID(_ItemId);
                if(_GoodBase.qualityType > t_Quality)
                {
                    t_Quality = _GoodBase.qualityType;
                    t_Index = i;
                }
            }
            NList<int> _RanPos = new NList<int>();
            m_AllNpcItems[t_Index] = t_BossPos;
            // Each other good picks a random NPC position. If that position is already taken, the
            // good falls back to the boss position, so several goods can share the boss position.
            for (int i = 0; i < t_Size; i++)
            {
                if (i != t_Index)
                {
                    // Unity's integer Random.Range excludes its upper bound, so this yields a
                    // valid index into m_AllNpcLists.
                    int t_Rand = Random.Range(0, m_AllNpcLists.size);
                    int t_Pos = m_AllNpcLists[t_Rand];
                    if (_RanPos.Contains(t_Pos) == false)
                    {
                        _RanPos.Add(t_Pos);
                        m_AllNpcItems[i] = t_Pos;
                    }
                    else
                    {
                        m_AllNpcItems[i] = t_BossPos;
                    }
                }
            }
            _RanPos.Release();
        }
    }
    /// <summary>
    /// The holder object and its effect load are created on the first call even when _Actor or its
    /// model is null. Positioning only happens when both exist.
    /// </summary>
    public void AttachShowBossEffect(Actor _Actor,bool needRotate = false)
    {
        if (m_ShowBossEffect == null)
        {
            m_ShowBossEffect = new GameObject("_SBE");
            ResManager.Instance().LoadNcEffect("Effect/skill/jianjieguangquan/jianjieguangquan", EffectManager.Effect_ShowBoss);
        }
        if (_Actor == null)
        {
            return;
        }
        if (_Actor.m_Mode == null)
        {
            return;
        }
        // The marker is parented to the model just long enough to take its position from m_AEPos
        // and its scale from the model.
        m_ShowBossEffect.transform.parent = _Actor.m_Mode.transform;
        m_ShowBossEffect.transform.localScale = Vector3.one;
        m_ShowBossEffect.transform.localPosition = m_AEPos;
        // Unity keeps the world transform when the parent is cleared, so the marker stays where
        // the actor was but no longer follows it.
        m_ShowBossEffect.transform.parent = null;
        m_ShowBossEffect.SetActive(true);
        // Set after detaching, so these local angles are world angles: either a half turn about Y
        // or none.
        if (needRotate)
        {
            m_ShowBossEffect.transform.localEulerAngles = _ROTATE_2;
        }
        else
        {
            m_ShowBossEffect.transform.localEulerAngles = Vector3.zero;
        }
    }
    /// <summary>
    /// Uses Unity's object truth test, so a destroyed holder is skipped like a null one. The marker
    /// is detached before it is deactivated.
    /// </summary>
    public void RemoveAttackerEffect()
    {
        if (m_AttackerEffect)
        {
            m_AttackerEffect.transform.parent = null;
            m_AttackerEffect.SetActive(false);
        }
    }
    public void RemoveShowBossEffect()
    {
        if (m_ShowBossEffect)
        {
            m_ShowBossEffect.transform.parent = null;
            m_ShowBossEffect.SetActive(false);
        }
    }
    public void RemoveDefenderEffect()
    {
        if (m_DefenderEffect != null)
        {
            m_DefenderEffect.transform.parent = null;
            m_DefenderEffect.SetActive(false);
        }
    }
    /// <summary>
    /// Same placement steps as AttachShowBossEffect, using its own holder and the attacker effect
    /// key.
    /// </summary>
    public void AttachAttackerEffect(Actor _Actor, bool needRotate = false)
    {
        if (m_AttackerEffect == null)
        {
            m_AttackerEffect = new GameObject("_AE");
            ResManager.Instance().LoadNcEffect("Effect/skill/xuanze/xuanze", EffectManager.Effect_Attacker);
        }
        if (_Actor == null)
        {
            return; 
        }
        if (_Actor.m_Mode == null)
        {
            return;
        }
        m_AttackerEffect.transform.parent = _Actor.m_Mode.transform;
        m_AttackerEffect.transform.localScale = Vector3.one;
        m_AttackerEffect.transform.localPosition = m_AEPos;
        m_AttackerEffect.transform.parent = null;
        m_AttackerEffect.SetActive(true);
        if(needRotate)
        {
            m_AttackerEffect.transform.localEulerAngles = _ROTATE_2;
        }
        else
        {
            m_AttackerEffect.transform.localEulerAngles = Vector3.zero;
        }
    }
    /// <summary>
    /// Moves the existing attacker marker to a new actor without changing its rotation or active
    /// state. It needs an earlier AttachAttackerEffect call, because m_AttackerEffect is not
    /// created here.
    /// </summary>
    public void RefreshAttackEffect(Actor _Actor)
    {
        if (_Actor == null)
        {
            return;
        }
        if (_Actor.m_Mode == null)
        {
            return;
        }
        m_AttackerEffect.transform.parent = _Actor.m_Mode.transform;
        m_AttackerEffect.transform.localScale = Vector3.one;
        m_AttackerEffect.transform.localPosition = m_AEPos;
        m_AttackerEffect.transform.parent = null;
    }
    /// <summary>
    /// Unlike the other markers, this one stays parented to the actor model, so it moves with the
    /// actor. It takes no rotation and stays attached until RemoveDefenderEffect detaches it.
    /// </summary>
    public void AttachDefenderEffect(Actor _Actor)
    {
         if (m_DefenderEffect == null)
        {
            m_DefenderEffect = new GameObject("_DE");
            ResManager.Instance().LoadNcEffect("Effect/NCEffect/Defender", EffectManager.Effect_Defender);
        }
        if (_Actor == null)
        {
            return;
        }
        if (_Actor.m_Mode == null)
        {
            return;
        }
        m_DefenderEffect.transform.parent = _Actor.m_Mode.transform;
        m_DefenderEffect.transform.localScale = Vector3.one * 0.4f;
        // The local height is divided by the actor's m_Scale, so a larger actor gets a smaller
        // local offset: m_Scale 2 gives 0.005.
        m_DefenderEffect.transform.localPosition = new Vector3(0,0.01f/_Actor.m_Scale,0);
        m_DefenderEffect.SetActive(true);
    }
    public void Refresh()
    {

    }
    /// <summary>
    /// Prepares only stage 0 as FAKE_TYPE_1 and leaves it inactive. It needs SceneFlag/Battle0
    /// under the battle scene object, since the flag lookup result is used without a check.
    /// </summary>
    public void InitFakeBatatle()
    {
        if (m_Battles[0] == null)
        {
            Transform _Child = SceneManager.Instance().m_BattleSceneObject.transform.FindChild("Battle0");
            GameObject _BattleObject = null;
            if(_Child != null)
            {
                _BattleObject = _Child.gameObject;
            }
            else
            {
                // Fallback object is unnamed and not parented here, unlike the one in
                // InitBattleData, so a later FindChild("Battle0") will not find it.
                _BattleObject = new GameObject();
            }
            m_Battles[0] = _BattleObject.AddComponent<Battle>();
            m_Battles[0].m_battleIndex = 0;
        }
        Transform _SceneFlag = SceneManager.Instance().m_BattleSceneObject.transform.FindChild("SceneFlag");
        m_Battles[0].Init(_SceneFlag.FindChild("Battle0"), BattleType.FAKE_TYPE_1);
        m_Battles[0].gameObject.SetActive(false);
        InitCorpsePool();
        LoadingUIData.Instance().NotifyLoadingStep();
    }
    /// <summary>
    /// Builds one stage per group, with the count taken from ActorDataManager.s_MaxGroup. That
    /// count must not exceed MAX_BATTLE_COUNT, because m_Battles has only that many slots.
    /// </summary>
    public void InitBattleData(BattleType dataType = BattleType.NORMAL)
    {
        S_BattleCount = ActorDataManager.s_MaxGroup;
        for (int i = 0; i < S_BattleCount; ++i)
        {
            if (m_Battles[i] == null)
            {
                Transform _Child = SceneManager.Instance().m_BattleSceneObject.transform.FindChild("Battle" + i);
                GameObject _BattleObject = null;
                if (_Child != null)
                {
                    _BattleObject = _Child.gameObject;
                }
                else
                {
                    // The fallback is named and parented under the battle scene object, so later
                    // lookups of "Battle" + i find and reuse it.
                    _BattleObject = new GameObject("Battle" + i);
                    _BattleObject.transform.parent = SceneManager.Instance().m_BattleSceneObject.transform;
                }
                m_Battles[i] = _BattleObject.AddComponent<Battle>();
                m_Battles[i].m_battleIndex = i;
            }
            Transform _SceneFlag = SceneManager.Instance().m_BattleSceneObject.transform.FindChild("SceneFlag");
            // Each stage receives its scene flag child, the requested type and its index, and then
            // InitCenema runs on it.
            m_Battles[i].Init(_SceneFlag.FindChild("Battle" + i), dataType, i);
            m_Battles[i].InitCenema();
        }
        InitCorpsePool();
        LoadingUIData.Instance().NotifyLoadingStep();
    }
    /// <summary>
    /// Same as InitBattleData, but always uses TEAM_FIGHT as the battle type.
    /// </summary>
    public void InitTeamBattleData()
    {
        S_BattleCount = ActorDataManager.s_MaxGroup;
        for (int i = 0; i < S_BattleCount; ++i)
        {
            if (m_Battles[i] == null)
            {
                Transform _Child = SceneManager.Instance().m_BattleSceneObject.transform.FindChild("Battle" + i);
                GameObject _BattleObject = null;
                if (_Child != null)
                {
                    _BattleObject = _Child.gameObject;
                }
                else
                {
                    _BattleObject = new GameObject("Battle" + i);
                    _BattleObject.transform.parent = SceneManager.Instance().m_BattleSceneObject.transform;
                }
                m_Battles[i] = _BattleObject.AddComponent<Battle>();
                m_Battles[i].m_battleIndex = i;
            }
            Transform _SceneFlag = SceneManager.Instance().m_BattleSceneObject.transform.FindChild("SceneFlag");
            m_Battles[i].Init(_SceneFlag.FindChild("Battle" + i), BattleType.TEAM_FIGHT, i);
            m_Battles[i].InitCenema();
        }
        InitCorpsePool();
        LoadingUIData.Instance().NotifyLoadingStep();
    }
    /// <summary>
    /// Single-stage arena battle. Enemy lineups are loaded before the stage is initialised. The
    /// loading step is reported before the corpse pool is prepared.
    /// </summary>
    public void InitPvpBattleData()
    {
        S_BattleCount = 1;
        if (m_Battles[0] == null)
        {
            Transform _Child = SceneManager.Instance().m_BattleSceneObject.transform.FindChild("Battle0");
            GameObject _BattleObject = null;
            if (_Child != null)
            {
                _BattleObject = _Child.gameObject;
            }
            else
            {
                _BattleObject = new GameObject();
            }
            m_Battles[0] = _BattleObject.AddComponent<Battle>();
            m_Battles[0].m_battleIndex = 0;
        }
        ActorInfo.GetAllLineups(ArenaUIData.LineUpEnemyData);
        Transform _SceneFlag = SceneManager.Instance().m_BattleSceneObject.transform.FindChild("SceneFlag");
        m_Battles[0].Init(_SceneFlag.FindChild("Battle0"), BattleType.PVP);
        LoadingUIData.Instance().NotifyLoadingStep();
        InitCorpsePool();
    }
    /// <summary>
    /// Single-stage PVP2 battle, using the enemy lineup from PvpBattle.s_LineUpEnemyData.
    /// </summary>
    public void InitPvp2BattleData()
    {
        S_BattleCount = 1;
        if (m_Battles[0] == null)
        {
            Transform _Child = SceneManager.Instance().m_BattleSceneObject.transform.FindChild("Battle0");
            GameObject _BattleObject = null;
            if (_Child != null)
            {
                _BattleObject = _Child.gameObject;
            }
            else
            {
                _BattleObject = new GameObject();
            }
            m_Battles[0] = _BattleObject.AddComponent<Battle>();
            m_Battles[0].m_battleIndex = 0;
        }
        ActorInfo.GetAllLineups(PvpBattle.s_LineUpEnemyData);
        Transform _SceneFlag = SceneManager.Instance().m_BattleSceneObject.transform.FindChild("SceneFlag");
        m_Battles[0].Init(_SceneFlag.FindChild("Battle0"), BattleType.PVP2);
        LoadingUIData.Instance().NotifyLoadingStep();
        InitCorpsePool();
    }
    /// <summary>
    /// Single-stage BATTLEFIGHT battle, using the enemy lineup from BattleFight.s_LineUpEnemyData.
    /// </summary>
    public void InitMapBattleData()
    {
        S_BattleCount = 1;
        if (m_Battles[0] == null)
        {
            Transform _Child = SceneManager.Instance().m_BattleSceneObject.transform.FindChild("Battle0");
            GameObject _BattleObject = null;
            if (_Child != null)
            {
                _BattleObject = _Child.gameObject;
            }
            else
            {
                _BattleObject = new GameObject();
            }
            m_Battles[0] = _BattleObject.AddComponent<Battle>();
            m_Battles[0].m_battleIndex = 0;
        }

        ActorInfo.GetAllLineups(BattleFight.s_LineUpEnemyData);
        Transform _SceneFlag = SceneManager.Instance().m_BattleSceneObject.transform.FindChild("SceneFlag");
        m_Battles[0].Init(_SceneFlag.FindChild("Battle0"), BattleType.BATTLEFIGHT);
        LoadingUIData.Instance().NotifyLoadingStep();
        InitCorpsePool();
    }
    /// <summary>
    /// Stage count starts at 1. When the build's resPoint state is 3, it grows by one if enemy
    /// group 1 has any entry, and by one more if group 2 also has one. Group 2 is only checked
    /// after group 1 has an entry.
    /// </summary>
    public void InitResLootBattleData()
    {
        S_BattleCount = 1;
        map_world_build _build = (map_world_build)DataManager.s_pMapBuild[ResLootUIData.s_EventID];
        // Example: group 1 has one non-null entry and group 2 has only nulls, so S_BattleCount
        // ends at 2.
        if (_build.resPoint.state == 3)
        {
            foreach (LevelSelectData _Data in ResLootUIData.GetLineUpEnemyData(1))
            {
                if (_Data != null)
                {
                    S_BattleCount++;

                    foreach (LevelSelectData _Data2 in ResLootUIData.GetLineUpEnemyData(2))
                    {
                        if (_Data2 != null)
                        {
                            S_BattleCount++;
                            break;
                        }
                    }
                    break;
                }
            }
        }
        for (int i = 0; i < S_BattleCount; ++i)
        {
            if (m_Battles[i] == null)
            {
                Transform _Child = SceneManager.Instance().m_BattleSceneObject.transform.FindChild("Battle" + i);
                GameObject _BattleObject = null;
                if (_Child != null)
                {
                    _BattleObject = _Child.gameObject;
                }
                else
                {
                    _BattleObject = new GameObject();
                }
                m_Battles[i] = _BattleObject.AddComponent<Battle>();
                m_Battles[i].m_battleIndex = i;
            }
            Transform _SceneFlag = SceneManager.Instance().m_BattleSceneObject.transform.FindChild("SceneFlag");
            m_Battles[i].Init(_SceneFlag.FindChild("Battle" + i), BattleType.RES_LOOT, i);
            // Enemy lineups are loaded per stage index after Init, and only in state 3; other
            // states skip the load.
            if (_build.resPoint.state == 3)
            {
                ActorInfo.GetAllLineups(ResLootUIData.GetLineUpEnemyData(i));
            }
        }
        InitCorpsePool();
        LoadingUIData.Instance().NotifyLoadingStep();
    }
    /// <summary>
    /// Same 1-to-3 stage count as the resource loot battle but with no state check, and every stage
    /// loads its enemy lineup.
    /// </summary>
    public void InitOtherCityBattleData()
    {
        S_BattleCount = 1;
        foreach (LevelSelectData _Data in ResLootUIData.GetLineUpEnemyData(1))
        {
            if (_Data != null)
            {
                S_BattleCount++;
                foreach (LevelSelectData _Data2 in ResLootUIData.GetLineUpEnemyData(2))
                {
                    if (_Data2 != null)
                    {
                        S_BattleCount++;
                        break;
                    }
                }
                break;
            }
        }
        for (int i = 0; i < S_BattleCount; ++i)
        {
            if (m_Battles[i] == null)
            {
                Transform _Child = SceneManager.Instance().m_BattleSceneObject.transform.FindChild("Battle" + i);
                GameObject _BattleObject = null;
                if (_Child != null)
                {
                    _BattleObject = _Child.gameObject;
                }
                else
                {
                    _BattleObject = new GameObject();
                }
                m_Battles[i] = _BattleObject.AddComponent<Battle>();
                m_Battles[i].m_battleIndex = i;
            }
            Transform _SceneFlag = SceneManager.Instance().m_BattleSceneObject.transform.FindChild("SceneFlag");
            m_Battles[i].Init(_SceneFlag.FindChild("Battle" + i), BattleType.OTHER_CITY, i);
            ActorInfo.GetAllLineups(ResLootUIData.GetLineUpEnemyData(i));
        }
        InitCorpsePool();
        LoadingUIData.Instance().NotifyLoadingStep();
    }
    /// <summary>
    /// Stage count comes from the record's enemy groups 1 and 2, using the same rules as the other
    /// multi-stage methods. Each lineup is loaded before its stage is initialised. The record
    /// manager's InitStep runs last, after the loading step is reported.
    /// </summary>
    public void InitRecordBattleData()
    {
        S_BattleCount = 1;
        foreach (LevelSelectData _Data in BattleRecordManager.Instance().GetotherDatas(1))
        {
            if (_Data != null)
            {
                S_BattleCount++;
                foreach (LevelSelectData _Data2 in BattleRecordManager.Instance().GetotherDatas(2))
                {
                    if (_Data2 != null)
                    {
                        S_BattleCount++;
                        break;
                    }
                }
                break;
            }
        }
        for (int i = 0; i < S_BattleCount; ++i)
        {
            if (m_Battles[i] == null)
            {
                Transform _Child = SceneManager.Instance().m_BattleSceneObject.transform.FindChild("Battle" + i);
                GameObject _BattleObject = null;
                if (_Child != null)
                {
                    _BattleObject = _Child.gameObject;
                }
                else
                {
                    _BattleObject = new GameObject();
                }
                m_Battles[i] = _BattleObject.AddComponent<Battle>();
                m_Battles[i].m_battleIndex = i;
            }
            ActorInfo.GetAllLineups(BattleRecordManager.Instance().GetotherDatas(i));
            Transform _SceneFlag = SceneManager.Instance().m_BattleSceneObject.transform.FindChild("SceneFlag");
            m_Battles[i].Init(_SceneFlag.FindChild("Battle" + i), BattleType.RECORD, i);
        }
        InitCorpsePool();
        LoadingUIData.Instance().NotifyLoadingStep();
        BattleRecordManager.Instance().InitStep();
    }
    /// <summary>
    /// Single-stage TBC battle that reuses the arena enemy lineup data.
    /// </summary>
    public void InitTbcBattleData()
    {
        S_BattleCount = 1;
        if (m_Battles[0] == null)
        {
            Transform _Child = SceneManager.Instance().m_BattleSceneObject.transform.FindChild("Battle0");
            GameObject _BattleObject = null;
            if (_Child != null)
            {
                _BattleObject = _Child.gameObject;
            }
            else
            {
                _BattleObject = new GameObject();
            }
            m_Battles[0] = _BattleObject.AddComponent<Battle>();
            m_Battles[0].m_battleIndex = 0;
        }
        ActorInfo.GetAllLineups(ArenaUIData.LineUpEnemyData);
        Transform _SceneFlag = SceneManager.Instance().m_BattleSceneObject.transform.FindChild("SceneFlag");
        m_Battles[0].Init(_SceneFlag.FindChild("Battle0"), BattleType.TBC);
        LoadingUIData.Instance().NotifyLoadingStep();
        InitCorpsePool();
    }
    /// <summary>
    /// Fills the six own slots from FAKEHERO without reading any lineup. A new Actor object is
    /// created for each slot on every call, whatever s_Actors held before.
    /// </summary>
    public void InitFakePlayer()
    {
        S_BattleCount = 1;
        Battle.s_MyMemberCount = 0;
        Battle.s_OtherMemberCount = 0;
        m_curBattle = 0;
        s_NeedInitedActorCount = 0;
        NpcData _NpcData = null;
        string _sResName;
        int _IntResId;
        for (int i = 0; i < 6; ++i)
        {
            _NpcData = NpcDataManager.Instance().GetNpcData(FAKEHERO[i]);
            _sResName = string.Empty;
            _IntResId = 0;
            // An unknown NPC id leaves the slot as an empty placeholder actor with a disabled
            // controller; no model load is counted for it.
            if (_NpcData == null)
            {
                GameObject _Temp = new GameObject("Actor");
                Battle.s_Actors[i] = _Temp.AddComponent<Actor>();
                Battle.s_ActorControlers[i].DisAble();
            }
            else
            {
                _sResName = _NpcData.m_ResID.ToString();
                Battle.s_MyMemberCount++;
                GameObject _Temp = new GameObject("Actor");
                Battle.s_Actors[i] = _Temp.AddComponent<Actor>();
                // The path repeats the resource id as folder and asset name: resource 12 gives
                // "Actor/12/12". Index i tells NotifyActorLoaded which own slot the model belongs
                // to.
                ResManager.Instance().LoadActor("Actor/" + _sResName + "/" + _sResName, i);
                s_NeedInitedActorCount++;
                Battle.s_ActorControlers[i].Init(_NpcData, i, BattleType.NORMAL);
                Battle.s_ActorControlers[i].isAuto = true;
                // -999 is the same case id that InitBattle_Player looks for in helper data.
                Battle.s_ActorControlers[i].m_Info.m_CaseID = -999;
            }
        }
        LoadingUIData.Instance().NotifyLoadingStep();
    }
    /// <summary>
    /// Loads the player's lineup into the six own slots. It reuses actor objects and models where
    /// it can and counts each model it still has to load. It also sums the fight score.
    /// </summary>
    public void InitBattle_Player()
    {
        Battle.m_curAllFightScore = 0;
        Battle.s_MyMemberCount = 0;
        Battle.s_OtherMemberCount = 0;
        m_curBattle = 0;
        s_NeedInitedActorCount = 0;
        m_CurHelperIndex.Clear();
        // Helper heroes with case id -999 join the lineup only in NORMAL and GUIDE battles. Each
        // successful add (index not -1) is remembered.
        if (LevelUIData.s_bLevelHeperExist == true)
        {
            if (Instance().m_BattleType == BattleType.NORMAL || Instance().m_BattleType == BattleType.GUIDE)
            {
                foreach (LevelSelectData _Data in LevelSelectDataManager.m_LevelSelectHelperData)
                {
                    if (_Data.m_CaseID == -999)
                    {
                        int _Index = LineUpUIData.AddLineUpHero(_Data, true);
                        if (_Index != -1)
                        {
                            m_CurHelperIndex.Add(_Index);
                        }
                    }
                }
            }

        }
        // Lineup data is loaded before the per-slot reads, so helpers added above are included.
        ActorInfo.GetAllLineups(LevelSelectDataManager.LineupPanelHeroData);
        LevelSelectData _LevelSelectData = null;
        for (int i = 0; i < 6; ++i)
        {
            _LevelSelectData = LevelSelectDataManager.GetLineUpData(i);
            // In PVP every slot is copied to the record manager, including empty ones as null.
            if (Instance().m_BattleType == BattleType.PVP)
            {
                BattleRecordManager.Instance().SetSelfData(_LevelSelectData, i);
            }
            string _sResName = string.Empty;
            int _IntResId = 0;
            Battle.s_ActorControlers[i].m_Index = i;
            // An empty slot keeps its actor object, releasing it if one exists or creating a
            // placeholder if not, and its controller is disabled.
            if (_LevelSelectData == null)
            {
                if (Battle.s_Actors[i] != null)
                {
                    Battle.s_Actors[i].Release();
                }
                else
                {
                    GameObject _Temp = new GameObject("Actor");
                    Battle.s_Actors[i] = _Temp.AddComponent<Actor>();
                }
                Battle.s_ActorControlers[i].DisAble();
            }
            else
            {
                // In TBC the HP value comes from TbcUIData for the hero's case id. Every other
                // type sets it to 10000.
                if (Instance().m_BattleType == BattleType.TBC)
                {
                    _LevelSelectData.m_CurHpPercent = TbcUIData.Instance().GetHeroHp(_LevelSelectData.m_CaseID);
                }
                else
                {
                    _LevelSelectData.m_CurHpPercent = 10000;
                }
                _IntResId = _LevelSelectData.m_ID;

                ActorData _ActorData = ActorDataManager.Instance().GetActorData(_IntResId);
                // Without ActorData the resource name stays empty, and the load path becomes
                // "Actor//".
                if (_ActorData != null)
                {
                    _sResName = _ActorData.m_ResID.ToString();
                }
                Battle.s_MyMemberCount++;
                bool _notBool = true;
                // An existing actor keeps its model when its first child's name equals the
                // resource name; otherwise that child is discarded and a new model is loaded.
                // GetChild(0) requires an existing actor to already hold a model child.
                if (Battle.s_Actors[i] != null)
                {
                    Transform _ChildTransform = Battle.s_Actors[i].transform.GetChild(0);
                    if (_ChildTransform != null && _ChildTransform.name == _sResName)
                    {
                        _notBool = false;
                    }
                    else 
                    {
                        // Destroy only takes effect at the end of the frame. Detaching first
                        // removes the old model from the hierarchy at once, so it no longer counts
                        // as child 0.
                        _ChildTransform.transform.parent = null;
                        UnityEngine.Object.Destroy(_ChildTransform.gameObject);
                    }
                }
                else
                {
                    GameObject _Temp = new GameObject("Actor");
                    Battle.s_Actors[i] = _Temp.AddComponent<Actor>();
                }
                // Only real load requests add to s_NeedInitedActorCount; a reused model does not.
                if (_notBool)
                {
                    ResManager.Instance().LoadActor("Actor/" + _sResName + "/" + _sResName, i);
                    s_NeedInitedActorCount++;
                }
                // Only UNION_RAID keeps its own type. Every other battle type, including PVP and
                // TBC, initialises controllers as NORMAL.
                if(Instance().m_BattleType ==  BattleType.UNION_RAID)
                {
                    Battle.s_ActorControlers[i].InitByLData(_LevelSelectData, i, BattleType.UNION_RAID, true);
                }
                else
                {
                    Battle.s_ActorControlers[i].InitByLData(_LevelSelectData, i, BattleType.NORMAL, true);
                }
                Battle.m_curAllFightScore += Battle.s_ActorControlers[i].m_Info.m_curFight;
            }
        }
        // Once helpers are placed, they are removed from the lineup panel data again and the
        // battle ship is requested.
        if (m_CurHelperIndex.size > 0)
        {
            foreach (LevelSelectData _Data in LevelSelectDataManager.m_LevelSelectHelperData)
            {
                if (_Data.m_CaseID == -999)
                {
                    LevelSelectDataManager.Instance().DelLineupPanelData(_Data);
                }
            }
            ResManager.Instance().LoadBattleShip("Building/prefebs/BattleShip");
        }
        LoadingUIData.Instance().NotifyLoadingStep();
    }
    /// <summary>
    /// Same per-slot steps as InitBattle_Player, filled from BattleFight.s_LineUpMyData as
    /// BATTLEFIGHT. There are no helpers and no HP override.
    /// </summary>
    public void InitMapBattle_Player()
    {
        Battle.s_MyMemberCount = 0;
        Battle.s_OtherMemberCount = 0;
        m_curBattle = 0;
        s_NeedInitedActorCount = 0;
        Battle.m_curAllFightScore = 0;
        LevelSelectData _LevelSelectData = null;
        ActorInfo.GetAllLineups(BattleFight.s_LineUpMyData);
        for (int i = 0; i < 6; ++i)
        {
            _LevelSelectData = BattleFight.s_LineUpMyData[i];
            string _sResName = string.Empty;
            int _IntResId = 0;
            if (_LevelSelectData == null)
            {
                if (Battle.s_Actors[i] != null)
                {
                    Battle.s_Actors[i].Release();
                }
                else
                {
                    GameObject _Temp = new GameObject("Actor");
                    Battle.s_Actors[i] = _Temp.AddComponent<Actor>();
                }
                Battle.s_ActorControlers[i].DisAble();
            }
            else
            {
                _IntResId = _LevelSelectData.m_ID;
                ActorData _ActorData = ActorDataManager.Instance().GetActorData(_IntResId);
                if (_ActorData != null)
                {
                    _sResName = _ActorData.m_ResID.ToString();
                }
                Battle.s_MyMemberCount++;
                bool _notBool = true;
                if (Battle.s_Actors[i] != null)
                {
                    Transform _ChildTransform = Battle.s_Actors[i].transform.GetChild(0);
                    if (_ChildTransform != null && _ChildTransform.name == _sResName)
                    {
                        _notBool = false;
                    }
                    else
                    {
                        _ChildTransform.transform.parent = null;
                        UnityEngine.Object.Destroy(_ChildTransform.gameObject);
                    }
                }
                else
                {
                    GameObject _Temp = new GameObject("Actor");
                    Battle.s_Actors[i] = _Temp.AddComponent<Actor>();
                }
                if (_notBool)
                {
                    ResManager.Instance().LoadActor("Actor/" + _sResName + "/" + _sResName, i);
                    s_NeedInitedActorCount++;
                }

                Battle.s_ActorControlers[i].InitByLData(_LevelSelectData, i,BattleType.BATTLEFIGHT, true);
                Battle.m_curAllFightScore += Battle.s_ActorControlers[i].m_Info.m_curFight;
            }
        }
        LoadingUIData.Instance().NotifyLoadingStep();
    }
    /// <summary>
    /// Same per-slot steps as InitMapBattle_Player, filled from PvpBattle.s_LineUpSelfData as PVP2.
    /// </summary>
    public void InitPvp2_Player()
    {
        Battle.s_MyMemberCount = 0;
        Battle.s_OtherMemberCount = 0;
        m_curBattle = 0;
        s_NeedInitedActorCount = 0;
        Battle.m_curAllFightScore = 0;
        LevelSelectData _LevelSelectData = null;
        ActorInfo.GetAllLineups(PvpBattle.s_LineUpSelfData);
        for (int i = 0; i < 6; ++i)
        {

            _LevelSelectData = PvpBattle.s_LineUpSelfData[i];
            string _sResName = string.Empty;
            int _IntResId = 0;
            if (_LevelSelectData == null)
            {
                if (Battle.s_Actors[i] != null)
                {
                    Battle.s_Actors[i].Release();
                }
                else
                {
                    GameObject _Temp = new GameObject("Actor");
                    Battle.s_Actors[i] = _Temp.AddComponent<Actor>();
                }
                Battle.s_ActorControlers[i].DisAble();
            }
            else
            {
                _IntResId = _LevelSelectData.m_ID;
                ActorData _ActorData = ActorDataManager.Instance().GetActorData(_IntResId);
                if (_ActorData != null)
                {
                    _sResName = _ActorData.m_ResID.ToString();
                }
                Battle.s_MyMemberCount++;
                bool _notBool = true;
                if (Battle.s_Actors[i] != null)
                {
                    Transform _ChildTransform = Battle.s_Actors[i].transform.GetChild(0);
                    if (_ChildTransform != null && _ChildTransform.name == _sResName)
                    {
                        _notBool = false;
                    }
                    else
                    {
                        _ChildTransform.transform.parent = null;
                        UnityEngine.Object.Destroy(_ChildTransform.gameObject);
                    }
                }
                else
                {
                    GameObject _Temp = new GameObject("Actor");
                    Battle.s_Actors[i] = _Temp.AddComponent<Actor>();
                }
                if (_notBool)
                {
                    ResManager.Instance().LoadActor("Actor/" + _sResName + "/" + _sResName, i);
                    s_NeedInitedActorCount++;
                }

                Battle.s_ActorControlers[i].InitByLData(_LevelSelectData, i, BattleType.PVP2, true);
                Battle.m_curAllFightScore += Battle.s_ActorControlers[i].m_Info.m_curFight;
            }
        }
        LoadingUIData.Instance().NotifyLoadingStep();
    }
    /// <summary>
    /// Same per-slot steps, filled from the record's own lineup as RECORD. It also resets
    /// m_BaseIndex, passes false as the last init argument and leaves the fight score alone.
    /// </summary>
    public void InitRecordBattle_Player()
    {
        Battle.s_MyMemberCount = 0;
        Battle.s_OtherMemberCount = 0;
        m_curBattle = 0;
        s_NeedInitedActorCount = 0;
        LevelSelectData _LevelSelectData = null;
        ActorInfo.GetAllLineups(BattleRecordManager.Instance().GetSelfDatas());
        for (int i = 0; i < 6; ++i)
        {
            _LevelSelectData = BattleRecordManager.Instance().GetSelfData(i);
            string _sResName = string.Empty;
            int _IntResId = 0;
            Battle.s_ActorControlers[i].m_Index = Battle.s_ActorControlers[i].m_BaseIndex = i;
            if (_LevelSelectData == null)
            {
                if (Battle.s_Actors[i] != null)
                {
                    Battle.s_Actors[i].Release();
                }
                else
                {
                    GameObject _Temp = new GameObject("Actor");
                    Battle.s_Actors[i] = _Temp.AddComponent<Actor>();
                }
                Battle.s_ActorControlers[i].DisAble();
            }
            else
            {
                _IntResId = _LevelSelectData.m_ID;
                ActorData _ActorData = ActorDataManager.Instance().GetActorData(_IntResId);
                if (_ActorData != null)
                {
                    _sResName = _ActorData.m_ResID.ToString();
                }
                Battle.s_MyMemberCount++;
                bool _notBool = true;
                if (Battle.s_Actors[i] != null)
                {
                    Transform _ChildTransform = Battle.s_Actors[i].transform.GetChild(0);
                    if (_ChildTransform != null && _ChildTransform.name == _sResName)
                    {
                        _notBool = false;
                    }
                    else
                    {
                        _ChildTransform.transform.parent = null;
                        UnityEngine.Object.Destroy(_ChildTransform.gameObject);
                    }
                }
                else
                {
                    GameObject _Temp = new GameObject("Actor");
                    Battle.s_Actors[i] = _Temp.AddComponent<Actor>();
                }
                if (_notBool)
                {
                    ResManager.Instance().LoadActor("Actor/" + _sResName + "/" + _sResName, i);
                    s_NeedInitedActorCount++;
                }
                Battle.s_ActorControlers[i].InitByLData(_LevelSelectData, i, BattleType.RECORD, false);
            }
        }
        LoadingUIData.Instance().NotifyLoadingStep();
    }
    /// <summary>
    /// Same per-slot steps, filled from TeamUIData's lineup as TEAM_FIGHT. Both m_Index and
    /// m_BaseIndex are reset for every slot.
    /// </summary>
    public void InitTeamBattle_Player()
    {
        Battle.s_MyMemberCount = 0;
        Battle.s_OtherMemberCount = 0;
        m_curBattle = 0;
        s_NeedInitedActorCount = 0;
        Battle.m_curAllFightScore = 0;
        LevelSelectData _LevelSelectData = null;
        ActorInfo.GetAllLineups(TeamUIData.Instance().m_MyLineUpData);
        for (int i = 0; i < 6; ++i)
        {
            _LevelSelectData = TeamUIData.Instance().m_MyLineUpData[i];
            string _sResName = string.Empty;
            int _IntResId = 0;
            Battle.s_ActorControlers[i].m_Index = Battle.s_ActorControlers[i].m_BaseIndex = i;
            if (_LevelSelectData == null)
            {
                if (Battle.s_Actors[i] != null)
                {
                    Battle.s_Actors[i].Release();
                }
                else
                {
                    GameObject _Temp = new GameObject("Actor");
                    Battle.s_Actors[i] = _Temp.AddComponent<Actor>();
                }
                Battle.s_ActorControlers[i].DisAble();
            }
            else
            {
                _IntResId = _LevelSelectData.m_ID;
                ActorData _ActorData = ActorDataManager.Instance().GetActorData(_IntResId);
                if (_ActorData != null)
                {
                    _sResName = _ActorData.m_ResID.ToString();
                }
                Battle.s_MyMemberCount++;
                bool _notBool = true;
                if (Battle.s_Actors[i] != null)
                {
                    Transform _ChildTransform = Battle.s_Actors[i].transform.GetChild(0);
                    if (_ChildTransform != null && _ChildTransform.name == _sResName)
                    {
                        _notBool = false;
                    }
                    else
                    {
                        _ChildTransform.transform.parent = null;
                        UnityEngine.Object.Destroy(_ChildTransform.gameObject);
                    }
                }
                else
                {
                    GameObject _Temp = new GameObject("Actor");
                    Battle.s_Actors[i] = _Temp.AddComponent<Actor>();
                }
                if (_notBool)
                {
                    ResManager.Instance().LoadActor("Actor/" + _sResName + "/" + _sResName, i);
                    s_NeedInitedActorCount++;
                }
                Battle.s_ActorControlers[i].InitByLData(_LevelSelectData, i, BattleType.TEAM_FIGHT, true);
                Battle.m_curAllFightScore += Battle.s_ActorControlers[i].m_Info.m_curFight;
            }
        }
        LoadingUIData.Instance().NotifyLoadingStep();
    }
    /// <summary>
    /// Uses camera 2 of the current stage and puts layer 9, the one ShowCube removes, back into the
    /// culling mask.
    /// </summary>
    public void InitBattle_Camera()
    {
        m_Battles[m_curBattle].SetBattleCamera(2, 0);
        CameraManager.Instance().m_Camera.cullingMask |= 1 << 9;
    }

    /// <summary>
    /// 初始化战场
    /// </summary>
    public void InitBattle()
    {
        // Starts at 12, one for each HUD. Example: in a first battle no HUD exists, so the count
        // stays 12 until NotiyHudInit has run twelve times. In a later battle all HUDs exist and
        // it reaches 0 here.
        s_NeedInitedHudCount = 12;
        for (int i = 0; i < 6; ++i)
        {
            // Own actors are re-parented onto the current stage's grids and bound to their
            // controllers before their HUDs are set up.
            Battle.s_Actors[i].transform.parent = m_Battles[m_curBattle].Grids[i].transform;
            m_Battles[m_curBattle].Grids[i].SetActor(Battle.s_Actors[i]);
            UtilTools.InitGameObject(Battle.s_Actors[i].gameObject);
            Battle.s_ActorControlers[i].SetActor(Battle.s_Actors[i]);
            Battle.s_Actors[i].Init(true, true);
            if (UIManager.Instance().m_Huds[i] == null)
            {
                // A missing HUD is requested with a negative number: own slot 0 uses -1, slot 5
                // uses -6.
                ResManager.Instance().LoadUI(TextManager.GetUIDataPath("UI/UIData/UI_HUD"), -(i + 1));
            }
            else
            {
                UIManager.Instance().m_Huds[i].Init(Battle.s_ActorControlers[i], true);
                s_NeedInitedHudCount--;
            }
        }
        for (int i = 0; i < 6; ++i)
        {
            // HUD slots 6 to 11 belong to the stage's enemy controllers. Enemy slot 0 is requested
            // as -7.
            if (UIManager.Instance().m_Huds[i + 6] == null)
            {
                ResManager.Instance().LoadUI(TextManager.GetUIDataPath("UI/UIData/UI_HUD"), -(i + 6 + 1));
            }
            else
            {
                UIManager.Instance().m_Huds[i + 6].Init(m_Battles[m_curBattle].m_OtherActorControlers[i], true);
                s_NeedInitedHudCount--;
            }
        }
        LoadingUIData.Instance().NotifyLoadingStep();
    }

    /// <summary>
    ///  正式开始战斗，在hud都加载好之后开始播放战斗
    /// </summary>
    public void StartBattle()
    {
        LevelUIData.Instance().ClearFlag(16384);
        InfiniteTrailUIdata.Instance().ClearFlag(8);
        RaidGlyphUIdata.Instance().ClearFlag(8);
        // InitOtherMember only adds, so this count relies on the player-init method having zeroed
        // s_OtherMemberCount.
        InitOtherMember();
        s_DieActors.Clear();
        Battle.s_FightQueue.Clear();
        Battle.InitBattleRound(m_BattleType);
        m_Battles[m_curBattle].gameObject.SetActive(true);
        m_Battles[m_curBattle].m_SceneFlag.gameObject.SetActive(true);
        m_Battles[m_curBattle].SetBattleState(BattleState.PREPARE);
        // RECORD and BATTLEFIGHT always play automatically; other types start manual.
        if (m_BattleType == BattleType.RECORD || m_BattleType == BattleType.BATTLEFIGHT)
        {
            Battle.SetAuto(true);
        }
        else
        {
            Battle.SetAuto(false);
        }
        Battle.s_ForceAuto = false;

        // Runs after the default above and overrides it: NORMAL and INFINITE_TRAIL restore the
        // saved auto setting unless a guide is running.
        if (m_BattleType == BattleType.NORMAL || m_BattleType == BattleType.INFINITE_TRAIL)
        {
            if (GuideManager.CheckGuideRuning() == false)
            {
                Battle.SetAuto(Battle.s_SavedAuto);
            }
        }
        m_Battles[m_curBattle].InitGridEffect();
        m_Battles[m_curBattle].SetActorAutoState(false);
        LoadingUIData.Instance().NotifyLoadingStep();
        ActorControler.InitGameHurts();
    }

    /// <summary>
    /// Adds one for each active enemy controller on the current stage and never resets the count
    /// itself.
    /// </summary>
    public void InitOtherMember()
    {
        for (int i = 0; i < 6; ++i)
        {
            if (m_Battles[m_curBattle].m_OtherActorControlers[i].IsActorActive())
            {
                Battle.s_OtherMemberCount++;
            }
        }
    }

    /// <summary>
    /// Returns true only after every counted actor model and HUD has been initialised, reporting a
    /// loading step on each such call. It keeps returning false while either counter is above zero.
    /// </summary>
    public bool CheckCanGoToNext()
    {
        if (s_NeedInitedActorCount == 0 && s_NeedInitedHudCount == 0)
        {
            LoadingUIData.Instance().NotifyLoadingStep();
            return true;
        }
        return false;
    }

    /// <summary>
    /// 遍历所有怪物，初始化当前关卡的，并播放战斗
    /// </summary>
    public void StartNextBattle()
    {
        // Reset here because InitOtherMember below only adds.
        Battle.s_OtherMemberCount = 0;
        m_Battles[m_curBattle].gameObject.SetActive(false);
        m_Battles[m_curBattle].m_SceneFlag.gameObject.SetActive(false);
        m_Battles[m_curBattle].ReleaseGridEffect();
        // The caller must know another stage exists. Nothing checks that m_curBattle stays below
        // S_BattleCount or that the next slot in m_Battles is filled.
        m_curBattle++;
        // The second stage switches to the first fog setting and the third to the second; other
        // values leave the fog alone.
        if (m_curBattle == 1)
        {
            if (FogAndLight.s_FogAndLightEditor != null)
            {
                FogAndLight.s_FogAndLightEditor.SetFog1();
            }
        }
        else if (m_curBattle == 2)
        {
            if (FogAndLight.s_FogAndLightEditor != null)
            {
                FogAndLight.s_FogAndLightEditor.SetFog2();
            }
        }
        m_Battles[m_curBattle].gameObject.SetActive(true);
        m_Battles[m_curBattle].m_SceneFlag.gameObject.SetActive(true);
        m_Battles[m_curBattle].InitGridEffect();
        for (int i = 0; i < 6; ++i)
        {
            Battle.s_Actors[i].transform.parent = m_Battles[m_curBattle].Grids[i].transform;
            m_Battles[m_curBattle].Grids[i].SetActor(Battle.s_Actors[i]);
            bool _bool = false;
            // A summoned actor that cannot move is unsummoned between stages, and that choice is
            // passed into Actor.Init.
            if ((Battle.s_ActorControlers[i].CheckFlag(AF.InZhaoHuan) == true) && Battle.s_ActorControlers[i].m_ZhaoHuanCanMove == false)
            {
                _bool = true;
                Battle.s_ActorControlers[i].UnSummon(true, true);
            }
            if(m_BattleType == BattleType.GUIDE)
            {
                Battle.s_ActorControlers[i].GetRealInfo().SetPreMp(0);
            }
            Battle.s_Actors[i].Init(_bool, Battle.s_ActorControlers[i].IsActorAlive(true));
            UtilTools.InitGameObject(Battle.s_Actors[i].gameObject);
        }
        // Enemy HUDs are initialised directly without touching s_NeedInitedHudCount, because
        // InitBattle already made sure all twelve exist.
        for (int i = 0; i < 6; ++i)
        {
            UIManager.Instance().m_Huds[i + 6].Init(m_Battles[m_curBattle].m_OtherActorControlers[i], true);
        }
        InitBattle_Camera();
        InitOtherMember();
        bool _bool2 = true;
        // The boss show runs only on the last stage, when m_curBattle + 1 equals S_BattleCount,
        // for example stage index 2 of 3. It also needs a boss, one of the listed types, and both
        // cameras 3 and 4. Otherwise the stage enters PREPARE2.
        if (BattleUIData.Instance().m_Boss != null && m_curBattle + 1 == S_BattleCount)
        {
            if(m_BattleType == BattleType.NORMAL || m_BattleType == BattleType.RES_LOOT || m_BattleType == BattleType.TBC || m_BattleType == BattleType.MAP_BOSS || m_BattleType == BattleType.HERO_TRIAL || m_BattleType == BattleType.UNION_RAID || m_BattleType == BattleType.TEAM_FIGHT)
            {
                if (m_Battles[m_curBattle].m_Cameras[3] != null && m_Battles[m_curBattle].m_Cameras[4] != null)
                {
                    m_Battles[m_curBattle].SetBattleCamera(3, 0);
                    m_Battles[m_curBattle].SetBattleState(BattleState.BOSS_SHOW);
                    _bool2 = false;
                }
            }
        }
        if (_bool2)
        {
            m_Battles[m_curBattle].SetBattleState(BattleState.PREPARE2);
        }
        Battle.InitBattleTime(m_BattleType);
        m_Battles[m_curBattle].SetActorAutoState(false);
        BattleUIData.Instance().SetFlag(int.MinValue);
    }

    /// <summary>
    /// Values 0 to 5 select own slots. Higher values map to enemy controllers: 8 gives enemy
    /// controller 2. Each call subtracts one pending HUD.
    /// </summary>
    public void NotiyHudInit(int _type)
    {
        if (_type <= 5)
        {
            UIManager.Instance().m_Huds[_type].Init(Battle.s_ActorControlers[_type], true);
        }
        else
        {
            UIManager.Instance().m_Huds[_type].Init(m_Battles[m_curBattle].m_OtherActorControlers[_type - 6], true);
        }
        s_NeedInitedHudCount--;
    }

    /// <summary>
    /// The loaded scene object goes under the m_Scene object of the stage at the given index.
    /// </summary>
    public void NotifySceneLoaded(GameObject _Scene, int _Index)
    {
        _Scene.transform.parent = m_Battles[_Index].m_Scene.transform;
        UtilTools.InitGameObject(_Scene);
    }

    /// <summary>
    /// Index encodes stage and slot. Values under 100 are own slots and count down the pending
    /// models. Otherwise the hundreds digit minus one picks the stage: 205 gives stage 1, slot 5,
    /// scaled by that actor's m_Scale.
    /// </summary>
    public void NotifyActorLoaded(GameObject _Actor, int _Index)
    {
        int _TempBattle = _Index / 100;
        int _TempIndex = _Index % 100;
        if (_TempBattle > 0)
        {
            _TempBattle--;
            float _s = m_Battles[_TempBattle].GetActorByIndex(_TempIndex).m_Info.m_Scale;
            m_Battles[_TempBattle].Grids[_TempIndex].m_Actor.InitMode(_Actor, true, _s);

        }
        else
        {
            Battle.s_Actors[_Index].InitMode(_Actor, false, 1);
            s_NeedInitedActorCount--;
        }
    }

    /// <summary>
    /// Places the ship under SceneFlag/Battle0, gives its mesh a translucent black shadow material
    /// and hides it. The mesh path must exist, and the ship needs at least two TweenPosition
    /// components, since the second one's finish hides it again.
    /// </summary>
    public void NotifyBattleShip(GameObject _Ship)
    {
        Transform _Parent = SceneManager.Instance().m_BattleSceneObject.transform.FindChild("SceneFlag/Battle0");
        _Ship.transform.parent = _Parent;
        UtilTools.InitGameObject(_Ship);
        SkinnedMeshRenderer _A = _Ship.transform.FindChild("SM_feiting01/SM_feiting01").GetComponent<SkinnedMeshRenderer>();
        Material _Mat = _A.material;
        _Mat.shader = Shader.Find("War3/MShadow");
        _Mat.color = new Color(0, 0, 0, 0.4f);
        TweenPosition[] _TwArr = _Ship.GetComponents<TweenPosition>();
        _TwArr[1].AddOnFinished(DisableBattleShip);
        _Ship.SetActive(false);
    }

    /// <summary>
    /// Looks the ship up by name, so the ship object must be called "BattleShip" under
    /// SceneFlag/Battle0.
    /// </summary>
    private void DisableBattleShip()
    {
        Transform _Parent = SceneManager.Instance().m_BattleSceneObject.transform.FindChild("SceneFlag/Battle0/BattleShip");
        _Parent.gameObject.SetActive(false);
    }
    /// <summary>
    /// 结束战斗
    /// </summary>
    public void EndBattle()
    {
        // Stops and hides the current stage if it exists, clears its attacker and defender
        // references, corpses and grid effects. The markers are always removed and the index goes
        // back to 0.
        if (m_Battles[m_curBattle] != null)
        {
            m_Battles[m_curBattle].SetBattleState(BattleState.NONE);
            m_Battles[m_curBattle].gameObject.SetActive(false);
            m_Battles[m_curBattle].m_SceneFlag.gameObject.SetActive(false);
            m_Battles[m_curBattle].m_curAttackActor = null;
            m_Battles[m_curBattle].m_curDefenderActor = null;
            m_Battles[m_curBattle].ClearCorpse();
            m_Battles[m_curBattle].HidenAllGridsEffect();
            m_Battles[m_curBattle].ReleaseGridEffect();
        }
        RemoveAttackerEffect();
        RemoveDefenderEffect();
        m_curBattle = 0;
    }
    /// <summary>
    /// Common teardown runs first: camera, time scale, flags, battle UI, HUDs, effects and sound.
    /// After that, a single branch chosen by s_ExitGame sends the player to the next screen and
    /// sends that screen's messages.
    /// </summary>
    public void ExitBattle()
    {
        if (IsRealBattle())
        {
            CameraManager.Instance().m_Camera.backgroundColor = Color.black;
        }
        CameraManager.Instance().EndCameraBlack();
        CameraManager.Instance().EndBossShow();
        Battle.s_JumpTime = 0;
        // EndBattle runs before the boss references are cleared and the battle UI closes.
        EndBattle();
        UtilTools.SetTimeScale(1);
        BattleUIData.Instance().SetFlag(1);//将战斗结束的某些标记，放在最前面是为了其他界面不收到战斗中的消息
        BattleUIData.Instance().m_Boss = null;
        BattleUIData.Instance().m_LBoss = null;
        BattleUIData.Instance().SetFlag(2, 1);
        LevelUIData.battleStateIsEnter = false;
        BattleMsgManager.Instance().Clear();
        // In low-memory mode the third argument is true when the battle UI is closed.
        UIManager.Instance().CloseUI(GAMEUI.UI_BATTLE, false, GameManager.s_LowMemory ? true : false);
        // Every HUD is hidden, its actor's buffs are cleared and the link to the actor is dropped.
        // Otherwise the next battle's Init would start from stale buffs.
        for (int i = 0; i < 12; ++i)
        {
            if (UIManager.Instance().m_Huds[i] != null)
            {
                UIManager.Instance().m_Huds[i].SetState(HUDState.Hidden);

                if (UIManager.Instance().m_Huds[i].m_Actor != null)
                {
                    UIManager.Instance().m_Huds[i].m_Actor.m_Info.ClearAllBuff();
                    UIManager.Instance().m_Huds[i].m_Actor = null;
                }
                UIManager.Instance().m_Huds[i].ReleaseAllEffect();
            }
        }
        // Effects are cleared entirely in low-memory mode or when more than 200 are sitting free
        // in the pool; otherwise they are only released.
        if (GameManager.s_LowMemory || EffectPool.GetAllFreeCount() > 200)
        {
            EffectManager.Instance().ClearAll();
        }
        else
        {
            EffectManager.Instance().ReleaseAll();
        }

        if (GameManager.s_LowMemory)
        {
            AudioManager.Instance().ReMoveAllSound();
        }

        if (s_ExitGame == ExitType.City)
        {
            SceneManager.Instance().ExitBattle();
            if (GameManager.s_InFirstGuide == true)
            {
                GameStateManager.Instance().SetStateNow(GAMESTATE.HOME, 1);
                GameManager.s_InFirstGuide = false;
            }
            else
            {
                UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);
                UIManager.Instance().ShowUI(GAMEUI.UI_CITY);
            }
        }
        else if (s_ExitGame == ExitType.PVP3)
        {
            SceneManager.Instance().ExitBattle();
            Battle.s_FightSpeed = 1;
            UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);
            UIManager.Instance().ShowUI(GAMEUI.UI_CITY);
            PvpBestUIData.Instance().SendPvpBestUiMsg(PvpBestMsg.INIT);
        }
        else if (s_ExitGame == ExitType.PVP4)
        {
            SceneManager.Instance().ExitBattle();
            Battle.s_FightSpeed = 1;
            UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);
            UIManager.Instance().ShowUI(GAMEUI.UI_CITY);
            // Drops an open socket connection and marks the socket for reconnection.
            SocketManager _SM = NetManger.Instance().GetSocketManager();
            if (_SM.GetConnect())
            {
                _SM.Disconnect();
            }
            SocketManager.s_NeedReconnect = true;
        }
        else if (s_ExitGame == ExitType.Next)
        {
            // The first five levels (10001 to 10005) go straight back to the city while the last
            // normal level is still within them; any other level opens the level screen.
            if (CampaignUIData.s_LastNormalLevelID <= 10005 && ActorDataManager.CurBattleID >= 10001 && ActorDataManager.CurBattleID <= 10005)
            {
                SceneManager.Instance().ExitBattle();
                UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);
                UIManager.Instance().ShowUI(GAMEUI.UI_CITY);
                MainUIData.Instance().MainFlagClear();
            }
            else
            {
                SceneManager.Instance().ExitBattle();
                UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);
                int t_LevelId = ActorDataManager.CurBattleID;
                // The next level is the current one plus one, or plus two when that one is hidden
                // with stars. Example: chapter 1000 with 5 levels ends at 10005, so 10003 leads to
                // 10004, or to 10005 if 10004 is hidden with stars. The chapter's last level stays
                // where it is.
                if (ActorDataManager.CurBattleID < CampaignUIData.s_ChapterID * 10 + DataManager.GetChapterLevelCount(CampaignUIData.s_ChapterID, true))
                {
                    t_LevelId = ActorDataManager.CurBattleID + 1;
                    if (DataManager.GetBattleInfo(t_LevelId).hideBattle == 1 && DataManager.GetBattleInfo(t_LevelId).star > 0)
                    {
                        t_LevelId = ActorDataManager.CurBattleID + 2;
                    }
                }
                else if (ActorDataManager.CurBattleID == (CampaignUIData.s_ChapterID * 10 + DataManager.GetChapterLevelCount(CampaignUIData.s_ChapterID, true)))
                {
                    t_LevelId = ActorDataManager.CurBattleID;
                }
                LevelUIData.Instance().ClearFlag(16);
                LevelUIData.Instance().SetFlag(32);
                MainUIData.Instance().EnterLevelUI(false, t_LevelId, true);
            }
        }
        else if (s_ExitGame == ExitType.Again)
        {
            // Uses the same early-level check as Next; otherwise it re-enters the level screen on
            // the current battle id.
            if (CampaignUIData.s_LastNormalLevelID <= 10005 && ActorDataManager.CurBattleID >= 10001 && ActorDataManager.CurBattleID <= 10005)
            {
                SceneManager.Instance().ExitBattle();
                UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);
                UIManager.Instance().ShowUI(GAMEUI.UI_CITY);
                MainUIData.Instance().MainFlagClear();
            }
            else
            {
                SceneManager.Instance().ExitBattle();
                LevelUIData.Instance().SetFlag(1073741824);
                MainUIData.Instance().EnterLevelUI(true, ActorDataManager.CurBattleID, true);
                UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);
            }
        }
        else if (s_ExitGame == ExitType.Arena)
        {
            SceneManager.Instance().ExitBattle();
            ArenaUIData.s_LevelUI.m_LevelCameraMove.SetMoveStart(false);
            LevelUIData.Instance().ClearFlag(16);
            LevelUIData.Instance().SetFlag(32);
            MainUIData.Instance().EnterLevelUI(true, -1, true);
            MessageSendManager.Instance().Send550Proto();
             UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);
        }
        else if (s_ExitGame == ExitType.Reloot)
        {
            SceneManager.Instance().ExitBattle();
            ResLootUIData.Instance().SetFlag(1);
            ResLootUIData.s_LevelUI.m_LevelCameraMove.SetMoveStart(false);
            LevelUIData.Instance().ClearFlag(16);
            LevelUIData.Instance().SetFlag(32);
            MainUIData.Instance().EnterLevelUI(false, -1, false);
            UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);
        }
        else if(s_ExitGame == ExitType.Record)
        {
            // Record playback returns to the city for city or ZuiQiang starts. Otherwise it
            // returns to the level screen, where the record panel reopens only if it is active and
            // fully opaque.
            SceneManager.Instance().ExitBattle();
            BattleRecordManager.Instance().ClearAllTuZao();
            if (s_RecordFromeCity || s_RecordFromZuiQiang)
            {
                UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);
                UIManager.Instance().ShowUI(GAMEUI.UI_CITY);
                MainUI.MainUI_chat_Button.SetActive(true);
                if (s_RecordFromZuiQiang)
                {
                    PvpBestUIData.Instance().SendPvpBestUiMsg(PvpBestMsg.INIT);
                }
                else if (s_RecordFromRank)
                {
                    MessageSendManager.Instance().Send1100Proto(RankListUIData.Instance().m_curRankID);
                }
            }
            else
            {
                LevelUIData.Instance().s_LevelUI.m_LevelCameraMove.SetMoveStart(false);
                LevelUIData.Instance().ClearFlag(16);
                LevelUIData.Instance().SetFlag(32);
                if (LevelUIData.Instance().s_LevelUI.MapRecordPanel.activeSelf && LevelUIData.Instance().s_LevelUI.MapRecordPanel.GetComponent<UIPanel>().alpha == 1)
                {
                    MainUIData.Instance().EnterLevelUI(true, -1, false);
                    LevelUIData.Instance().SetFlag(67108864, 1);
                    LevelUIData.Instance().s_LevelUI.OnClickZhanBaoButton(null);
                }
                else if (CampaignUIData.s_LastNormalLevelID <= 10005)
                {
                    MainUIData.Instance().EnterLevelUI(true, -1, false);
                }
                else
                {
                    MainUIData.Instance().EnterLevelUI(true, -1, true);
                }
                UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);
            }
           
        }
        else if (s_ExitGame == ExitType.MapBoss)
        {
            SceneManager.Instance().ExitBattle();
            LevelUIData.Instance().s_LevelUI.m_LevelCameraMove.SetMoveStart(false);
            LevelUIData.Instance().ClearFlag(16);
            LevelUIData.Instance().SetFlag(32);
            MainUIData.Instance().EnterLevelUI(true, -1, true);
            MessageSendManager.Instance().SendProto1051();
            UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);
        }
        else if (s_ExitGame == ExitType.Tbc)
        {
            SceneManager.Instance().ExitBattle();
            TbcUIData.Instance().SetFlag(32);
            LevelUIData.Instance().s_LevelUI.m_LevelCameraMove.SetMoveStart(false);
            LevelUIData.Instance().ClearFlag(16);
            LevelUIData.Instance().SetFlag(32);
            MainUIData.Instance().EnterLevelUI(true, -1, true);
            UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);
        }
        else if (s_ExitGame == ExitType.FailFunction)
        {
            SceneManager.Instance().ExitBattle();
            UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);
            HeroUIData.Instance().m_EnterParam = 1;
            MainUIData.Instance().SetFlag(512);
        }
        else if (s_ExitGame == ExitType.PVP2)
        {
            SceneManager.Instance().ExitBattle();
            Battle.s_FightSpeed = 1;
            PvpUIData.Instance().m_LevelUI.m_LevelCameraMove.SetMoveStart(false);
            LevelUIData.Instance().ClearFlag(16);
            LevelUIData.Instance().SetFlag(32);
            MainUIData.Instance().EnterLevelUI(true, -1, true);
            PvpUIData.Instance().SendPvpUiMsg(PVPUIMSG.INIT);
            UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);
        }
        else if (s_ExitGame == ExitType.BATTLEFIGHT)
        {
            SceneManager.Instance().ExitBattle();
            Battle.s_FightSpeed = 1;
            LoadingUIData.Instance().m_ExParam = BattleMap.Instance().m_BattleEnd ? 2 : 1;
            GameStateManager.Instance().SetState(GAMESTATE.LOADING, 10);
        }
        else if (s_ExitGame == ExitType.BATTLEFIGHTERROR)
        {
            SceneManager.Instance().ExitBattle();
            Battle.s_FightSpeed = 1;
            CameraManager.Instance().EndMapCamera();
            PvpBattleUIData.Instance().m_LevelUI.m_LevelCameraMove.SetMoveStart(false);
            LevelUIData.Instance().ClearFlag(16);
            LevelUIData.Instance().SetFlag(32);
            MainUIData.Instance().EnterLevelUI(true, -1, true);
            PvpBattleUIData.Instance().SendPvpUiMsg(PVPBATTLEUIMSG.INIT);
            UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);
        }
        else if (s_ExitGame == ExitType.Hero_Trail)
        {
            SceneManager.Instance().ExitBattle();
            LevelUIData.Instance().s_LevelUI.m_LevelCameraMove.SetMoveStart(false);
            LevelUIData.Instance().ClearFlag(16);
            LevelUIData.Instance().SetFlag(32);
            MainUIData.Instance().EnterLevelUI(true, -1, true);
            MessageSendManager.Instance().SendProto1551(MapSystem.s_nNextFunctionId);
            UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);
        }
        else if (s_ExitGame == ExitType.World_Tree)
        {
            SceneManager.Instance().ExitBattle();
            LevelUIData.Instance().s_LevelUI.m_LevelCameraMove.SetMoveStart(false);
            LevelUIData.Instance().ClearFlag(16);
            LevelUIData.Instance().SetFlag(32);
            MainUIData.Instance().EnterLevelUI(true, -1, true);
            MessageSendManager.Instance().SendProto1600();
            UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);
        }
        else if (s_ExitGame == ExitType.Raid_Glyph)
        {
            SceneManager.Instance().ExitBattle();
            LevelUIData.Instance().s_LevelUI.m_LevelCameraMove.SetMoveStart(false);
            LevelUIData.Instance().ClearFlag(16);
            LevelUIData.Instance().SetFlag(32);
            MainUIData.Instance().EnterLevelUI(true, -1, true);
            MessageSendManager.Instance().SendProto1510();
            UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);
        }
        else if (s_ExitGame == ExitType.Infinite_Trail)
        {
            // While trial levels remain and s_ExitAndBack is set, the game goes straight to
            // loading state 16 for the next trial; otherwise it returns to the level screen.
            if (InfiniteTrailUIdata.s_CurLevel < InfiniteTrailUIdata.s_TrialBattles.Count && s_ExitAndBack)
            {
                InfiniteTrailUIdata.Instance().ClearFlag(8);
                BattleUIData.Instance().ClearFlag(4194304, 1);
                SceneManager.Instance().ExitBattle();
                GameStateManager.Instance().SetStateNow(GAMESTATE.LOADING, 16);
            }
            else
            {
                SceneManager.Instance().ExitBattle();
                LevelUIData.Instance().s_LevelUI.m_LevelCameraMove.SetMoveStart(false);
                LevelUIData.Instance().ClearFlag(16);
                LevelUIData.Instance().SetFlag(32);
                MainUIData.Instance().EnterLevelUI(true, -1, true);
                MessageSendManager.Instance().SendProto1516();
                UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);
            }
        }
        else if (s_ExitGame == ExitType.Other_City)
        {
            SceneManager.Instance().ExitBattle();
            LevelUIData.Instance().s_LevelUI.m_LevelCameraMove.SetMoveStart(false);
            LevelUIData.Instance().ClearFlag(16);
            LevelUIData.Instance().SetFlag(32);
            MainUIData.Instance().EnterLevelUI(false, -1, false);
            UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);
        }
        else if (s_ExitGame == ExitType.UNION_RAID)
        {
            SceneManager.Instance().ExitBattle();
            UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);
            UIManager.Instance().ShowUI(GAMEUI.UI_CITY);
            UIManager.Instance().ShowUI(GAMEUI.UI_SOCIATY,HidenUIType.NO);
            MainUIData.Instance().MainUIFlagInit();
            MessageSendManager.Instance().Send2000Proto();
        }
        else if (s_ExitGame == ExitType.EXITMAP)
        {
            // Leaves the battle map through ExitBattleMap instead of SceneManager.ExitBattle, and
            // closes the map UI and its HUDs first.
            UIManager.Instance().CloseUI(GAMEUI.UI_BATLEMAP, false, true);
            UIManager.Instance().ClearAllMapHud();
            SceneManager.Instance().ExitBattleMap(true);
            CameraManager.Instance().EndMapCamera();
            Battle.s_FightSpeed = 1;
            PvpBattleUIData.Instance().m_LevelUI.m_LevelCameraMove.SetMoveStart(false);
            LevelUIData.Instance().ClearFlag(16);
            LevelUIData.Instance().SetFlag(32);
            MainUIData.Instance().EnterLevelUI(true, -1, true);
            PvpBattleUIData.Instance().SendPvpUiMsg(PVPBATTLEUIMSG.INIT);
            UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);
        }
        else if (s_ExitGame == ExitType.TEAMFIGHT)
        {
            SceneManager.Instance().ExitBattle();
            LevelUIData.Instance().s_LevelUI.m_LevelCameraMove.SetMoveStart(false);
            LevelUIData.Instance().ClearFlag(16);
            LevelUIData.Instance().SetFlag(32);
            MainUIData.Instance().EnterLevelUI(true, -1, true);
            TeamUIData.Instance().SendTeamUiMsg(TEAMUIMSG.INIT);
            UIManager.Instance().ShowUI(GAMEUI.UI_MAIN, HidenUIType.NO);
        }
        // Cleared after every exit, whichever branch ran, so an Infinite_Trail return must set it
        // again each time.
        s_ExitAndBack = false;
    }
    /// <summary>
    /// Returns the stage at m_curBattle; it is null if that slot was never initialised.
    /// </summary>
    public Battle GetCurBattle()
    {
        return m_Battles[m_curBattle];
    }
}
