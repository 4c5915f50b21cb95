using System.IO;
using System.Text.RegularExpressions;
using Xunit;

// The campaign (chapter map, level detail, line-up, the battle, its result) and the sweep, from the main city;
// then the rules the battle rests on, through the game's own battle classes.
public class BattleTests
{
    const string Campaign = "UI Root/UI_LEVEL/UI_CampaignUI(Clone)/Panel";
    const string LineUp = "UI Root/UI_LEVEL/UI_LevelUI/LineUpPanel";
    const string Center = "UI Root/UI_BATTLE/UI_BattleUI/Context/Center";
    const string OpenCampaign = "click UI Root/UI_MAIN/UI_MainUI/TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_battle\nwait 3\n";

    // Chapter 1000 of battle_config: 10001 cleared with 3 stars (the 352 at login), 10002 next, 10003 from role level 30.
    [Fact]
    public void CampaignBattleIsFoughtToAWinAndTheResultShowsTheEndReply()
    {
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + OpenCampaign +
            "show " + Campaign + "/Center/Map\n" +
            "click " + Campaign + "/Center/Map/2\nwait 1\nshow " + Campaign + "/Detail/Child\n" +
            "click " + Campaign + "/Detail/Child/Attack\nwait 3\n" +
            "click " + LineUp + "/HeroHead_AllHero/ScrollPanel/AllHero/990909\nwait 2\n" +      // Arthas (250 reply) to the line-up
            "click " + LineUp + "/BottomInfo/FightButton\nwait 5\n" +
            "click UI Root/UI_BATTLE/UI_BattleUI/Context/BottomLeft/Auto\nwait 60\n" +
            "show " + Center + "\n" +
            "click " + Center + "/ResultPanel/Detail\nwait 2\nshow " + Center + "/DetailPanel");

        Assert.Contains("Name  text=\"Old Bridge\"", run.Player);                  // the chapter map from battle_info
        Assert.Contains("Detail  text=\"Bandits hold the bridge.\"", run.Player);
        // the line-up's hero (1) on grid 3 goes to the server, the battle loads and is fought by the game's own rules
        Assert.Contains("C0350_BattleStartReqMessage {\"dareItem\":{\"battleId\":10002,\"heroIds\":[0,0,0,1,0,0]", run.Server);
        // A result of 2 is the win; the lost battle at 184 sends 1.
        Assert.Contains("C0351_BattleEndReqMessage {\"battleId\":10002,\"result\":2", run.Server);
        // Only a null reference thrown from Battle's own code fails this.
        Assert.DoesNotContain("Exception: System.NullReferenceException: Object reference not set to an instance of an object.\n   at Battle", run.Player);
        // damage dealt: the hero's attack and the skill's hurt rate (config rows) against the wolf (300) and the chief (600)
        int dealt = int.Parse(GameRun.Shown(run, "Text").Split('"')[1]);
        // The lower bound is the two enemies' health, 300 + 600.
        Assert.InRange(dealt, 900, 1400);
        // the enemies pick the living hero, not the empty grids (skill 1001's area takes living units only)
        MatchCollection enemies = Regex.Matches(run.Player.Substring(run.Player.IndexOf("\n  Other\n")), "Text  text=\"(\\d+)\"");
        Assert.NotEqual("0", enemies[0].Groups[1].Value);                           // the wolf's damage
        Assert.NotEqual("0", enemies[1].Groups[1].Value);                           // the chief's
        // the result: 3 stars, gold, role exp and the hero's exp from the 351 reply, the goods of the 350 reply
        Assert.Contains("Star  sprite=BigStar", run.Player);
        Assert.Equal("text=\"+30\"", GameRun.Shown(run, "ExpValue"));
        Assert.Equal("text=\"120\"", GameRun.Shown(run, "MoneyTxt"));
        Assert.Equal("text=\"exp+ 40\"", GameRun.Shown(run, "ExpTxt"));
        Assert.Contains("Icon  sprite=2001", run.Player);
    }

    // Two heroes owned (Jaina added to the login's 250), Arthas placed: the population counts him, Fight asks whether to place
    // the other too and "fight" starts the battle with the one. The Bandit Chief's passive Intimidate (npc_template, skill 3001)
    // fires as the battle opens (its tip) and lands its debuff Fear (buff 2001, icon 501) on the hero's head bar; then the
    // battle is fought to its end.
    [Fact]
    public void CampaignBattleWithOneOfTwoHeroesPlacedLandsTheChiefsDebuffAndIsFoughtToItsEnd()
    {
        string tips = "";
        // The tip is sampled every half second for five seconds. The check at 72 needs it in only
        // one sample.
        for (int i = 0; i < 10; i++) tips += "wait 0.5\nshow UI Root/UI_BATTLE/UI_BattleUI/Context/TopRight/SkillTips\n";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + OpenCampaign +
            "click " + Campaign + "/Center/Map/2\nwait 1\n" +
            "click " + Campaign + "/Detail/Child/Attack\nwait 3\n" +
            "click " + LineUp + "/HeroHead_AllHero/ScrollPanel/AllHero/990909\nwait 2\n" +
            "show " + LineUp + "/BottomInfo/UITexture/Center/PopulationSprite\n" +
            "click " + LineUp + "/BottomInfo/FightButton\nwait 2\nshow UIRoot3\n" +
            "click UIRoot3/UI_ConfirmationUI(Clone)/TypePanel1/Cancle\n" + tips + "show UI Root/HudRoot/Hud3\n" +
            "click UI Root/UI_BATTLE/UI_BattleUI/Context/BottomLeft/Auto\nwait 60\n" +
            "show " + Center + "/WinPanel", OwnJaina);

        Assert.Equal("text=\"2/21\"", GameRun.Shown(run, "Population"));               // Arthas's population 2
        Assert.Contains("Des  text=\"还有可上阵的英雄是否上阵？\"", run.Player);                 // Jaina may yet be placed
        Assert.Contains("C0350_BattleStartReqMessage {\"dareItem\":{\"battleId\":10002,\"heroIds\":[0,0,0,1,0,0]", run.Server);
        Assert.Contains("Label  text=\"Intimidate\"", run.Player);
        Assert.Contains("Buffs\n      Buff1\n        Bg  sprite=501\n          Bg  sprite=ItemBg_4", run.Player.Replace("\r", ""));
        Assert.Contains("C0351_BattleEndReqMessage {\"battleId\":10002,\"result\":2", run.Server);
        Assert.Contains("Star  sprite=BigStar", run.Player);
    }

    internal static void OwnJaina(string dir)
    {
        string login = Path.Combine(dir, "0101.json");
        string s = File.ReadAllText(login);
        // The 14 is the length of "combat": 100}, so to lands just past the closing brace of hero
        // 1's object. The end is searched from from, so it ends that same object and not an
        // earlier one.
        int from = s.IndexOf("{\"heroId\": 1,"), to = s.IndexOf("\"combat\": 100}", from) + 14;
        // Jaina is a copy of Arthas's object with a new heroId and heroTid. Her lineupPos of 0
        // leaves her owned but unplaced, which is what makes Fight ask about placing her.
        string jaina = s.Substring(from, to - from).Replace("\"heroId\": 1,", "\"heroId\": 2,").Replace("\"heroTid\": 2101", "\"heroTid\": 2102")
            .Replace("\"lineupPos\": 1", "\"lineupPos\": 0");
        // Inserting at to puts her right after hero 1 in the same list, joined by ", ".
        File.WriteAllText(login, s.Insert(to, ", " + jaina));
    }

    // At role level 5 (role_levelup) the line-up has five places: the sixth says the level it opens at. Fight with nobody
    // placed is refused by the game's own check (after its question whether to place heroes) and nothing is asked of the server.
    [Fact]
    public void AtRoleLevelFiveTheSixthPlaceIsLockedAndAnEmptyLineUpIsRefused()
    {
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + OpenCampaign +
            "click " + Campaign + "/Center/Map/2\nwait 1\n" +
            "click " + Campaign + "/Detail/Child/Attack\nwait 3\nshow LevelUIHeroPosition\n" +
            "click LevelUIHeroPosition/5\nwait 0.5\nshow UIRoot4\n" +
            "click " + LineUp + "/BottomInfo/FightButton\nwait 2\n" +
            "click UIRoot3/UI_ConfirmationUI(Clone)/TypePanel1/Cancle\nwait 1\nshow UIRoot3", dir =>
            {
                string login = Path.Combine(dir, "0101.json");
                // Only this replace puts the role at level 5. String.Replace leaves the file as it
                // is when the text is not found, so a changed login would quietly run at its own
                // level.
                File.WriteAllText(login, File.ReadAllText(login).Replace("{\"attriType\": 8, \"attriValue\": 10}", "{\"attriType\": 8, \"attriValue\": 5}"));
            });

        // Line endings are stripped so the layout matches on any platform; the same holds at 73
        // and 185.
        Assert.Contains("  4\n    gezikong\n  5\n    gezisuo\n", run.Player.Replace("\r", ""));   // grids 0-4 open, 5 locked
        Assert.Equal("text=\"领主等级10级开启\"", GameRun.Shown(run, "UI_PopMsgUI(Clone)"));
        Assert.Equal("text=\"请派遣至少一位佣兵出战\"", GameRun.Shown(run, "content"));
        // No start request of any kind goes out.
        Assert.DoesNotContain("C0350", run.Server);
    }

    [Fact]
    public void ClearedLevelIsSweptAndTheSweepShowsTheRaidReply()
    {
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + OpenCampaign +
            "click " + Campaign + "/Center/Map/1\nwait 1\n" +
            "click " + Campaign + "/Detail/Child/Sweep/SweepOnce/SweepOnce\nwait 3\n" +
            "show UI Root/UI_LEVEL/UI_LevelUI/SweepClearing");

        // Map 1 is 10001, the level cleared at login, which is why the sweep is offered.
        Assert.Contains("C0353_BattleRaidsReqMessage {\"battleId\":10001,\"raidsNum\":1,\"battleType\":1", run.Server);
        Assert.Equal("text=\"60\"", GameRun.Shown(run, "ExpValue"));
        Assert.Equal("text=\"100\"", GameRun.Shown(run, "GoldValue"));
        Assert.Equal("sprite=2001", GameRun.Shown(run, "SweepItemFrame"));
        Assert.Equal("text=\"2\"", GameRun.Shown(run, "Num"));
    }

    // The sweep's extra goods of six kinds: the award panel has five slots for them and fills the first five.
    [Fact]
    public void SweepWithSixKindsOfExtraGoodsFillsTheFiveSlots()
    {
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + OpenCampaign +
            "click " + Campaign + "/Center/Map/1\nwait 1\n" +
            "click " + Campaign + "/Detail/Child/Sweep/SweepOnce/SweepOnce\nwait 3\n" +
            "show UI Root/UI_LEVEL/UI_LevelUI/SweepClearing", dir =>
            {
                string raids = Path.Combine(dir, "0353.json");
                // This relies on the exact text "raidsGoodsItems": []. 7100 is the fifth of the
                // six goods and 7200 the sixth, which has no slot.
                File.WriteAllText(raids, File.ReadAllText(raids).Replace("\"raidsGoodsItems\": []", "\"raidsGoodsItems\": [{\"goodsId\": 2001, \"num\": 1}, " +
                    "{\"goodsId\": 2002, \"num\": 1}, {\"goodsId\": 2003, \"num\": 1}, {\"goodsId\": 8000, \"num\": 1}, {\"goodsId\": 7100, \"num\": 1}, {\"goodsId\": 7200, \"num\": 1}]"));
            });

        // Writing the sixth good past the five slots is what would throw here.
        Assert.DoesNotContain("IndexOutOfRangeException", run.Player);
        // The fifth good is shown, so all five slots are filled.
        Assert.Contains("SweepItemFrame  sprite=7100", run.Player);                  // an extra good in the award panel
    }

    // Forest Road (10001) has two waves (battle_info group 2): the wolves, then the chief on Battle1's grids. Killing the
    // first wave brings the next instead of the win; the win comes with the last.
    [Fact]
    public void NextWaveFollowsTheFirstAndTheWinComesWithTheLast()
    {
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + OpenCampaign +
            "click " + Campaign + "/Center/Map/1\nwait 1\n" +
            "click " + Campaign + "/Detail/Child/Attack\nwait 3\n" +
            "click " + LineUp + "/HeroHead_AllHero/ScrollPanel/AllHero/990909\nwait 2\n" +
            "click " + LineUp + "/BottomInfo/FightButton\nwait 5\n" +
            "click UI Root/UI_BATTLE/UI_BattleUI/Context/BottomLeft/Auto\nwait 60\n" +
            "click " + Center + "/ResultPanel/Detail\nwait 2\nshow " + Center + "/DetailPanel");

        Assert.Contains("C0351_BattleEndReqMessage {\"battleId\":10001,\"result\":2", run.Server);
        // The lower bound is their sum, 300 + 300 + 600.
        Assert.InRange(int.Parse(GameRun.Shown(run, "Text").Split('"')[1]), 1200, 2000);   // two wolves (300) and the chief (600)
        string enemies = run.Player.Substring(run.Player.IndexOf("\n  Other\n"));
        // The detail panel lists only the last wave's enemies, so the chief is there and the
        // wolves are not.
        Assert.Contains("Head  sprite=9002", enemies);                                       // the last wave's chief
        Assert.DoesNotContain("Head  sprite=9001", enemies);
    }

    // The keep (10003, once cleared with 1 star) is held by the Bandit Warlord (npc 9003: 5000 hp, attack 900): he kills
    // the line-up's only hero, the battle is lost, the end goes to the server as a loss and the Fail panel shows.
    [Fact]
    public void BattleIsLostWhenTheEnemyKillsTheLineUpAndTheFailPanelShows()
    {
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + OpenCampaign +
            "click " + Campaign + "/Center/Map/3\nwait 1\n" +
            "click " + Campaign + "/Detail/Child/Attack\nwait 3\n" +
            "click " + LineUp + "/HeroHead_AllHero/ScrollPanel/AllHero/990909\nwait 2\n" +
            "click " + LineUp + "/BottomInfo/FightButton\nwait 5\n" +
            "click UI Root/UI_BATTLE/UI_BattleUI/Context/BottomLeft/Auto\nwait 60\n" +
            "show " + Center + "/Fail\nshow " + Center + "/WinPanel", dir =>
            {
                string login = Path.Combine(dir, "0101.json");
                // This record is what lets map 3 open here.
                // LevelAboveTheRoleLevelIsRefusedWithoutARequest clicks the same map without it
                // and is refused.
                File.WriteAllText(login, File.ReadAllText(login).Replace("{\"battleId\": 10001, \"star\": 3, \"curChallengeNum\": 0}",
                    "{\"battleId\": 10001, \"star\": 3, \"curChallengeNum\": 0}, {\"battleId\": 10003, \"star\": 1, \"curChallengeNum\": 0}"));
                // The whole 351 reply is overwritten with a loss, so the login's win reply is
                // never served for this battle.
                File.WriteAllText(Path.Combine(dir, "0351.json"), "[{\"cmd\": -351, \"type\": \"battle.C0351_BattleEndRespMessage\", \"fields\": " +
                    "{\"result\": 1, \"battleType\": 1, \"resultItem\": {\"star\": 0, \"curChallengeNum\": 1}}}]");
            });

        Assert.Contains("C0350_BattleStartReqMessage {\"dareItem\":{\"battleId\":10003,\"heroIds\":[0,0,0,1,0,0]", run.Server);
        Assert.Contains("C0351_BattleEndReqMessage {\"battleId\":10003,\"result\":1,\"dieHeroIds\":[1]", run.Server);
        // The Fail node opens with its Again button.
        Assert.Contains(Center + "/Fail\n  Panel\n    Again", run.Player.Replace("\r", ""));
        // No star is shown for a loss.
        Assert.DoesNotContain("Star  sprite=BigStar", run.Player);
    }

    [Fact]
    public void LevelAboveTheRoleLevelIsRefusedWithoutARequest()
    {
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + OpenCampaign +
            "click " + Campaign + "/Center/Map/3\nwait 1\nshow UIRoot4\nshow " + Campaign + "/Detail");

        Assert.Contains("UI_PopMsgUI(Clone)  text=\"领主等级达到30级可开启\"", run.Player);   // needs role level 30 (battle_info)
        Assert.DoesNotContain("The keep of the bandit chief.", run.Player);                       // no level detail opened
        Assert.DoesNotContain("C0350", run.Server);
    }

    // Damage: an attack type against an armour (SkillContext's table) and the building tech's extra for it.
    [Fact]
    public void AttackTypeAgainstArmourScalesTheHurtAndTechAddsItsExtra()
    {
        Assert.Equal(1f, SkillContext.GetAttackTypeAdd(SkillAttackType.Normal, SkillDefenceType.Common));
        Assert.Equal(1.25f, SkillContext.GetAttackTypeAdd(SkillAttackType.Normal, SkillDefenceType.MediumArmour));
        Assert.Equal(0.625f, SkillContext.GetAttackTypeAdd(SkillAttackType.Puncture, SkillDefenceType.MediumArmour));
        Assert.Equal(1.5f, SkillContext.GetAttackTypeAdd(SkillAttackType.Magic, SkillDefenceType.HeavyArmour));
        Assert.Equal(0.425f, SkillContext.GetAttackTypeAdd(SkillAttackType.Magic, SkillDefenceType.CityArmour));

        // Every slot holds a different value, so each result below shows which slot a pair reads.
        // 0.01 is slot 0, 0.04 slot 3 and 0.08 slot 7.
        float[] tech = { 0.01f, 0.02f, 0.03f, 0.04f, 0.05f, 0.06f, 0.07f, 0.08f, 0.09f, 0.1f };
        Assert.Equal(0.01f, SkillContext.GetExAttackTypeAdd(SkillAttackType.Puncture, SkillDefenceType.MediumArmour, tech));
        Assert.Equal(0.04f, SkillContext.GetExAttackTypeAdd(SkillAttackType.Normal, SkillDefenceType.CityArmour, tech));
        Assert.Equal(0.08f, SkillContext.GetExAttackTypeAdd(SkillAttackType.Siege, SkillDefenceType.HeroArmour, tech));
        // Common takes no slot at all and gets 0.
        Assert.Equal(0f, SkillContext.GetExAttackTypeAdd(SkillAttackType.Normal, SkillDefenceType.Common, tech));
    }

    // Buffs: stacks up to the table's maximum (at least one); a timed buff leaves its owner when its time runs out.
    [Fact]
    public void BuffStacksUpToItsMaximumAndExpiresWhenItsTimeRunsOut()
    {
        Buffer stacking = new Buffer { m_Data = new BuffData { m_MaxNumbers = 3, m_Effects = new BuffEffect[0] } };
        stacking.AddNum(5);
        Assert.Equal(3, stacking.m_Numbers);
        // One extra on top of the maximum of 3: the next AddNum goes to 4.
        stacking.m_exAddNums = 1;
        stacking.AddNum();
        Assert.Equal(4, stacking.m_Numbers);
        // A maximum of 0 counts as 1.
        Assert.Equal(1, new Buffer { m_Data = new BuffData { m_MaxNumbers = 0 } }.GetMaxNum());

        ActorControler owner = new ActorControler();
        // After 1 s the timed buff stays. After 2.5 s more, 3.5 in all, it passes its 3 s and
        // takes itself out of the owner's list.
        Buffer timed = new Buffer { m_Data = new BuffData { m_Effects = new BuffEffect[0] }, m_Owner = owner, m_MaxTime = 3f, m_curTime = 3f };
        // With no time set, the buff stays through both updates.
        Buffer lasting = new Buffer { m_Data = new BuffData { m_Effects = new BuffEffect[0] }, m_Owner = owner };
        owner.m_Info.m_BufferList.Add(timed);
        owner.m_Info.m_BufferList.Add(lasting);
        timed.Update(1f);
        lasting.Update(1f);
        Assert.Equal(2, owner.m_Info.m_BufferList.size);
        timed.Update(2.5f);
        Assert.Equal(1, owner.m_Info.m_BufferList.size);
        Assert.Same(lasting, owner.m_Info.m_BufferList[0]);
    }

    // Healing: skill_config's 1003 Mend gives a friend 50, +10 a level above the first, and a fifth of the health it has
    // lost; the game adds it to the friend's health, never past its maximum.
    [Fact]
    public void HealSkillRestoresTheConfigAmountUpToTheMaximum()
    {
        SkillDataManager.Instance().Init((UnityEngine.TextAsset)UnityEngine.Resources.Load("Data/LogicData/skill_config"));
        ActiveSkill mend = new ActiveSkill();
        mend.SetData(SkillDataManager.Instance().GetSkillData(1003));
        mend.SetLevel(2);
        mend.Init();
        Battle.s_isAutoToEnd = true;                                          // no battle screen to show the number on
        try
        {
            Assert.Equal(580, Healed(mend, 400));                             // 400 + 50 + 10 + 600 / 5
            Assert.Equal(1000, Healed(mend, 990));                            // 62 more would pass the maximum
        }
        finally
        {
            // The flag is static, so it is reset even when an assert fails, or it would carry into
            // other tests.
            Battle.s_isAutoToEnd = false;
        }
    }

    static int Healed(ActiveSkill mend, int hp)
    {
        // Indexes 7 and 8 are enemy grids 1 and 2 (see the grid comments below), so healer and
        // target stand on one side.
        ActorControler healer = new ActorControler { m_Index = 7 };
        ActorControler friend = new ActorControler { m_Index = 8 };
        friend.m_Info.SetMaxHp(1000);
        friend.m_Info.SetCurHp(hp);
        SkillContext context = new SkillContext();
        context.Init(mend, healer, friend);
        // This takes the skill's first area, whose first effect is the heal.
        context.InitArea(0);
        context.DoSimpleEffect(friend, context.m_curArea.m_Effects[0]);
        // The effect only queues a change in m_hpModifyList; health moves when Hurt applies it.
        HpModify heal = friend.m_hpModifyList[0];
        friend.Hurt(heal.m_Type, heal.m_value, UnityEngine.Vector3.zero, 0f);
        return friend.m_Info.GetHp();
    }

    // Target selection: a skill area's row limits (front grids 0-2, back 3-5 of each side) and its air/ground targets.
    [Fact]
    public void SkillAreaSelectsTargetsByRowAndByAirOrGround()
    {
        ActorControler front = new ActorControler { m_Index = 7 };   // enemy grid 1
        ActorControler back = new ActorControler { m_Index = 10 };   // enemy grid 4

        SkillArea any = new SkillArea();
        Assert.True(SkillContext.isActorSuit(any, SkillScope.Single, front));
        Assert.True(SkillContext.isActorSuit(any, SkillScope.Single, back));

        SkillArea frontOnly = new SkillArea { m_RangeLimit = SKillRange.QIAN };
        Assert.True(SkillContext.isActorSuit(frontOnly, SkillScope.Single, front));
        Assert.False(SkillContext.isActorSuit(frontOnly, SkillScope.Single, back));
        SkillArea backOnly = new SkillArea { m_RangeLimit = SKillRange.HOU };
        Assert.False(SkillContext.isActorSuit(backOnly, SkillScope.Single, front));
        Assert.True(SkillContext.isActorSuit(backOnly, SkillScope.Single, back));

        // The front grid is not on the far row.
        Assert.False(SkillContext.isActorSuit(any, SkillScope.FarRow, front));
        Assert.True(SkillContext.isActorSuit(any, SkillScope.NearRow, front));
        // The back grid is not on the near row.
        Assert.False(SkillContext.isActorSuit(any, SkillScope.NearRow, back));

        SkillArea airOnly = new SkillArea { m_TargetAirType = SKillTargetType.AIR };
        Assert.False(SkillContext.isActorSuit(airOnly, SkillScope.Single, front));   // a ground unit
    }

    // Passive skills (one fired in a played battle above): one is ready on its own trigger only, for its skill, while it has
    // triggers left and its rate allows.
    [Fact]
    public void PassiveIsReadyOnItsOwnTriggerForItsSkillWhileItHasTriggersLeftAndItsRateAllows()
    {
        // A rate of 2 keeps the rate from deciding anything in these checks; 320 shows that a rate
        // of 0 is never ready.
        SkillPassive passive = Passive(new PassiveSkillData { m_pTrigger = PassiveSkillTrigger.AfterHurt, m_triggerRate = 2f, m_MaxTriggerTimes = 2 });
        // A trigger that does not match returns false and uses up nothing, so the passive is still
        // ready after it.
        Assert.False(passive.DoTrigger(PassiveSkillTrigger.BeforeSkill, new ActorControler()));
        Assert.True(passive.isTriggered());
        // m_TriggerTime counts the triggers left, starting from m_MaxTriggerTimes.
        passive.m_TriggerTime = 0;
        Assert.False(passive.isTriggered());                                  // its triggers are used up

        SkillPassive forStrike = Passive(new PassiveSkillData { m_pTrigger = PassiveSkillTrigger.AfterSkill, m_triggerRate = 2f, m_MaxTriggerTimes = 1, m_TriggerSkillID = 1001 });
        Assert.True(forStrike.isTriggered(1001));
        Assert.False(forStrike.isTriggered(1002));

        Assert.False(Passive(new PassiveSkillData { m_pTrigger = PassiveSkillTrigger.Hurt, m_triggerRate = 0f, m_MaxTriggerTimes = 1 }).isTriggered());
        // Even with rate and triggers in hand, m_IsAuto keeps isTriggered false.
        Assert.False(Passive(new PassiveSkillData { m_pTrigger = PassiveSkillTrigger.Hurt, m_triggerRate = 2f, m_MaxTriggerTimes = 1, m_IsAuto = true }).isTriggered());
    }

    /// <summary>
    /// SetData, SetLevel and Init run in the same order as for Mend at 249-251.
    /// </summary>
    static SkillPassive Passive(PassiveSkillData data)
    {
        SkillPassive passive = new SkillPassive();
        passive.SetData(data);
        passive.SetLevel(1);
        passive.Init();
        return passive;
    }
}
