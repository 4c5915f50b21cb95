using System.IO;
using Xunit;

// Issue 10: heroes (the hero screen from the main city: experience, quality, star, equipment, reborn).
public class HeroTests
{
    const string Hero = "UI Root/UI_HERO/UI_HeroUI";
    const string OpenHero = "click UI Root/UI_MAIN/UI_MainUI/TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_hero\nwait 3\n";
    const string QualityUp = "click " + Hero + "/BottomRight/HeroInfo/QulityButton\nwait 1\n" +
        "click " + Hero + "/BottomRight/HeroInfo/Hero/HeroQulity/Bottom/EffectPanel/QulityUpButton\nwait 0.2\n";

    [Fact]
    public void HeroIsLevelledRaisedEquippedAndReborn()
    {
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + OpenHero +
            "show " + Hero + "/UpLeft\n" +
            "click " + Hero + "/UpLeft/AddEXPButton\nwait 1\nclick " + Hero + "/BottomLeft/AddLevelPanel/0/0\nwait 2\n" +
            "show " + Hero + "/UpLeft/X\n" +
            QualityUp + "wait 5\nshow " + Hero + "/ImproPanel/Quality/Contents\n" +
            "click " + Hero + "/ImproPanel/Quality/Panel/BlackBg\nwait 1\nshow " + Hero + "/UpLeft/HeroQuality\n" +
            "click " + Hero + "/Props/AddStarButton\nwait 1\nclick UIRoot3/UI_ConfirmationUI(Clone)/TypePanel1/OK\nwait 3\n" +
            "show " + Hero + "/Props/ChipNum\n" +
            "click " + Hero + "/Props/Equips/0\nwait 1\nclick " + Hero + "/Props/QiangHuaButton1\nwait 2\n" +
            "show " + Hero + "/Props/EquipLevel\n" +
            "click " + Hero + "/Props/ReBorn\nwait 1\nclick " + Hero + "/Props/ReBorn1\nwait 2\n" +
            "show " + Hero + "/Props/RebornDetail/Tip\nclick " + Hero + "/Props/RebornDetail/Send\nwait 2\n" +
            "show " + Hero + "/Props/Equips/0/Level");

        // Arthas (hero 101 of cards_config, from the 250 reply): level 1, 0 of the 100 exp of level 1
        Assert.Equal("text=\"Arthas\"", GameRun.Shown(run, "HeroName"));
        Assert.Contains("HeroEXP  text=\"0/100\"", run.Player);
        // one Small Exp Book (goods 1): the 255 request, the reply's level 2 with 20 of the 200 exp of level 2
        Assert.Contains("C0255_HeroEatExpReqMessage {\"heroId\":1,\"goodsId\":1,\"goodsNum\":1}", run.Server);
        Assert.Contains("HeroEXP  text=\"20/200\"", run.Player);
        Assert.Contains("HeroLevel  text=\"Lv2\"", run.Player);
        // quality: Iron x2 of 5 -> the 251 request; the panel compares the combat at level 2 of quality 1 and 2 (config rows)
        Assert.Contains("C0251_HeroQualityUpgradeReqMessage {\"heroId\":1", run.Server);
        int combat = Number(GameRun.Shown(run, "HeroComat")), now = Number(GameRun.Shown(run, "CurLevel")), next = Number(GameRun.Shown(run, "NextLevel"));
        Assert.True(now > combat && next > now, combat + " " + now + " " + next);   // level 2 adds to it, quality 2 (its config row) more
        Assert.Equal("text=\"+1\"", GameRun.Shown(run, Hero + "/UpLeft/HeroQuality"));
        // star: 10 soul stones of the 10 star 1 needs, confirmed -> 252; star 2 needs 20
        Assert.Contains("C0252_HeroStarUpgradeReqMessage {\"heroId\":1}", run.Server);
        Assert.Equal("text=\"0/20\"", GameRun.Shown(run, Hero + "/Props/ChipNum"));
        // equipment 0 strengthened (203) to the reply's level 2 of the 10 its quality allows
        Assert.Contains("C0203_EquipStrengthReqMessage {\"heroId\":1,\"position\":0", run.Server);
        Assert.Equal("text=\"2 / [949494]10\"", GameRun.Shown(run, Hero + "/Props/EquipLevel"));
        // reborn: the 208 preview, then 209; the equipment is back at level 1
        Assert.Equal("text=\"Reborn the equipment of Arthas\"", GameRun.Shown(run, Hero + "/Props/RebornDetail/Tip"));
        Assert.Contains("C0209_RebornReqMessage {\"heroId\":1,\"rebornType\":1", run.Server);
        Assert.Equal("text=\"+1\"", GameRun.Shown(run, Hero + "/Props/Equips/0/Level"));
    }

    static int Number(string shown)
    {
        return int.Parse(shown.Replace("text=", "").Trim('"'));
    }

    [Fact]
    public void QualityUpWithTooFewGoodsIsRefusedByTheHeroScreen()
    {
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + OpenHero + QualityUp + "show UIRoot4", dir =>
        {
            string login = Path.Combine(dir, "0101.json");
            File.WriteAllText(login, File.ReadAllText(login).Replace("{\"goodsId\": 2001, \"num\": 5}", "{\"goodsId\": 2001, \"num\": 1}"));
        });

        Assert.DoesNotContain("C0251_HeroQualityUpgradeReqMessage", run.Server);
        Assert.Equal("text=\"所需材料不足！\"", GameRun.Shown(run, "UI_PopMsgUI(Clone)"));   // TextManager string 502
    }

    // The altar, reached as a player does: the star needs more soul stones -> where to get them -> the altar.
    const string Altar = "UI Root/UI_CITY/UI_ALTAR/UI_AltarNewUI";
    const string ToAltar = OpenHero +
        "click " + Hero + "/Props/AddStarButton\nwait 1\nclick UIRoot3/UI_ConfirmationUI(Clone)/TypePanel1/OK\nwait 3\n" +
        "click " + Hero + "/Props/AddStarButton\nwait 1\nshow UI Root/UI_Source/UI_Source/Content/ScrollView/Grid/0\n" +
        "click UI Root/UI_Source/UI_Source/Content/ScrollView/Grid/0\nwait 3\n";

    [Fact]
    public void AltarDrawsOnceTenTimesAndFromTheTimeLimitedAltar()
    {
        // once (free gold draw) and the time-limited altar: the 600 reply's one item
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + ToAltar +
            "show " + Altar + "/Left/Ten\nshow " + Altar + "/Right2/PanelOne\n" +
            "click " + Altar + "/Left/PanelOne/LeftOne/Button\nwait 4\nshow " + Altar + "/ReceiveAward/AwardList/IconFrame0\n" +
            "click " + Altar + "/ReceiveAward/AwardList/Show/ConfigButton\nwait 1\n" +
            "click " + Altar + "/Right2/PanelOne/RightOne/Button\nwait 4\nshow UI Root/UI_GainRewards/UI_GainRewards/Window/Panel/Grid");

        Assert.Contains("BulidingName  text=\"Altar\"", run.Player);                   // goods_material's source of the soul stone
        Assert.Contains("Consume  text=\"x 9,000\"", run.Player);                       // the 601 reply's costs
        Assert.Contains("Label  text=\"30\"", run.Player);
        Assert.Contains("C0600_DrawCardDrawReqMessage {\"id\":0,\"num\":1,", run.Server);
        Assert.Contains("AwardName  text=\"Iron x2\"", run.Player);
        Assert.Contains("C0600_DrawCardDrawReqMessage {\"id\":3,\"num\":1,", run.Server);
        Assert.Contains("Name  text=\"Iron\"", run.Player);                              // the rewards screen of the limited draw

        // ten times: the diamond altar's 450 are more than the 100 diamonds (refused, asked to recharge); gold x10 is drawn
        GameRun.Result ten = GameRun.Play(GameRun.ToMainCity + ToAltar +
            "click " + Altar + "/Right/Ten/Button\nwait 1\nshow UIRoot3\nclick UIRoot3/UI_ConfirmationUI(Clone)/TypePanel1/Cancle\nwait 1\n" +
            "click " + Altar + "/Left/Ten/Button\nwait 4\nshow " + Altar + "/ReceiveAward/AwardList/IconFrame9", dir =>
        {
            string items = "";
            for (int i = 0; i < 10; i++)
                items += (i > 0 ? ", " : "") + "{\"type\": 0, \"goodsItem\": {\"goodsId\": " + (i < 9 ? "2001, \"num\": 1" : "1101, \"num\": 5") + "}}";
            File.WriteAllText(Path.Combine(dir, "0600.json"), "[{\"cmd\": -600, \"type\": \"drawcard.C0600_DrawCardDrawRespMessage\", " +
                "\"fields\": {\"result\": 1, \"moduleType\": 1, \"itemList\": [" + items + "]}}]");
        });

        Assert.Contains("UI_ConfirmationUI(Clone)", ten.Player);
        Assert.DoesNotContain("{\"id\":1,", ten.Server);
        Assert.Contains("C0600_DrawCardDrawReqMessage {\"id\":0,\"num\":10,", ten.Server);
        Assert.Contains("AwardName  text=\"Arthas Soul Stone\\n x5\"", ten.Player);   // the tenth item of the reply
    }

    // The glyphs of a level-15 role, reached from the daily task "strengthen a glyph" (daily_config condition 19).
    const string Glyphs = Hero + "/BottomRight/HeroInfo/HeroGlyphs/HeroUIGlyphs";
    const string Panels = Glyphs + "/BottomLeft/";

    [Fact]
    public void GlyphsAreInlaidStrengthenedWashedInheritedSmeltedAndRemoved()
    {
        string task = "UI Root/UI_TASK/UI_TaskUI/TaskWindow/";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_task\nwait 1\n" +
            "click " + task + "DailyTaskButton\nwait 1\nclick " + task + "TaskPanel/Grid/113/Button\nwait 3\n" +
            // inlay the Rune of Might (g1) in hole 0
            "click " + Glyphs + "/GlyphsPanel/KW_0/Collider_0\nwait 1\nshow " + Panels + "GlyphsChange/ScrollView/ChangeGrid/0\n" +
            "click " + Panels + "GlyphsChange/ScrollView/ChangeGrid/0/Button\nwait 1\nclick " + Panels + "GlyphsInfo2/XiangQianButton\nwait 2\n" +
            "show " + Glyphs + "/GlyphsPanel/KW_0\n" +
            // strengthen it, wash its attributes and keep them
            "click " + Glyphs + "/GlyphsPanel/KW_0/Collider_0\nwait 1\nclick " + Panels + "GlyphsInfo/QiangHuaButton\nwait 1\n" +
            "show " + Panels + "GlyphsIntensify/MaterialNum\nclick " + Panels + "GlyphsIntensify/IntensifyButton\nwait 2\n" +
            "show " + Panels + "GlyphsIntensify/Level\nclick " + Panels + "GlyphsIntensify/CloseButton\nwait 1\n" +
            "click " + Glyphs + "/GlyphsPanel/KW_0/Collider_0\nwait 1\nclick " + Panels + "GlyphsInfo/XiLianButton\nwait 1\n" +
            "click " + Panels + "GlyphsXiLian/XLButton\nwait 2\nshow " + Panels + "GlyphsXiLian/Add1\n" +
            "click " + Panels + "GlyphsXiLian/SaveButton\nwait 2\nclick " + Panels + "GlyphsXiLian/CloseButton\nwait 1\n" +
            // pass its +2 on to the Rune of Valour (g2) in the bag
            "click " + Glyphs + "/GlyphsPanel/KW_0/Collider_0\nwait 1\nclick " + Panels + "GlyphsInfo/ChuanChengButton\nwait 1\n" +
            "click " + Panels + "GlyphsChuanCheng/ScrollView/CCGrid/0/Toggle\nwait 1\nclick " + Panels + "GlyphsChuanCheng/ChuanChengButton\nwait 1\n" +
            "click " + Panels + "GlyphsChuanCheng/CCButton\nwait 2\nshow " + Glyphs + "/GlyphsPanel/KW_0\n" +
            "click " + Panels + "GlyphsChuanCheng/CloseButton\nwait 1\n" +
            // smelt the Rune of Valour
            "click " + Glyphs + "/GlyphsPanel/RonglianButton\nwait 1\nclick " + Panels + "GlyphsRongLian/ScrollView/RLGrid/0/Toggle\nwait 1\n" +
            "show " + Panels + "GlyphsRongLian/PreviewValue\nclick " + Panels + "GlyphsRongLian/RLButton\nwait 2\n" +
            "click " + Panels + "GlyphsRongLian/CloseButton\nwait 1\n" +
            // take the Rune of Might off (it costs its 100 diamonds)
            "click " + Glyphs + "/GlyphsPanel/KW_0/Collider_0\nwait 1\nclick " + Panels + "GlyphsInfo/TiHuanButton\nwait 1\n" +
            "click " + Panels + "GlyphsChange/CurrentGlyphs/XieXiaButton\nwait 1\nclick UIRoot3/UI_ConfirmationUI(Clone)/TypePanel1/OK\nwait 2\n" +
            "show " + Glyphs + "/GlyphsPanel/KW_0", dir =>
        {
            string login = Path.Combine(dir, "0101.json");
            File.WriteAllText(login, File.ReadAllText(login).Replace("{\"attriType\": 8, \"attriValue\": 10}", "{\"attriType\": 8, \"attriValue\": 15}"));
            string daily = Path.Combine(dir, "0420.json");
            File.WriteAllText(daily, File.ReadAllText(daily).Replace("\"state\": 0}", "\"state\": 0},\n  {\"dailyId\": 3, \"curCount\": 0, \"state\": 0}"));
        });

        Assert.Contains("NameAttribute  text=\"Rune of Might\"", run.Player);        // the bag's glyphs of hole 0 (the 150 reply)
        Assert.Contains("C0500_GlyphsInlayReqMessage {\"heroId\":1,\"holeId\":0,\"glyphsId\":\"g1\"}", run.Server);
        Assert.Contains("Bg  sprite=Glyph7001", run.Player);                            // inlaid: hole 0 shows it, +1
        Assert.Contains("text=\"2/5\"", GameRun.Shown(run, Panels + "GlyphsIntensify/MaterialNum"));   // 2 stones of 5 for +2
        Assert.Contains("C0503_GlyphsStrengReqMessage {\"heroId\":1,\"holeId\":0", run.Server);
        Assert.Equal("text=\"+ 2\"", GameRun.Shown(run, Panels + "GlyphsIntensify/Level"));
        Assert.Contains("C0506_GlyphsBaptizeReqMessage", run.Server);
        Assert.Contains("PropertyValue  text=\"+ 35\"", run.Player);                   // the washed attribute of the 506 reply
        Assert.Contains("C0507_GlyphsSaveAttriReqMessage", run.Server);
        Assert.Contains("C0504_GlyphsInheritReqMessage {\"heroId\":1,\"holeId\":0,\"glyphsId\":\"g2\"", run.Server);
        Assert.Contains("C0508_GlyphsSmeltReqMessage {\"glyphsIdList\":[\"g2\"]}", run.Server);
        Assert.Contains("C0501_GlyphsApartReqMessage {\"heroId\":1,\"holeId\":0}", run.Server);
        Assert.DoesNotContain("Glyph7001", run.Player.Substring(run.Player.LastIndexOf("> show " + Glyphs + "/GlyphsPanel/KW_0")));
    }

    // The artifacts (app_switch: open at role level 12), from the main screen's function panel.
    [Fact]
    public void ArtifactIsTrainedItsTrainingKeptAndASecondOneUnlocked()
    {
        string art = "UI Root/UI_Artifact/UI_Artifact";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopLeft/BottomOffset/MainUI_library\nwait 1\n" +
            "click UI Root/UI_MAIN/UI_MainUI/TopLeft/Panel/MainUI_shenqi\nwait 2\nshow " + art + "/Open/Consume\n" +
            "click " + art + "/Open/One\nwait 2\nshow " + art + "/Open/1\n" +
            "click " + art + "/Open/Save\nwait 2\nshow " + art + "/Open/1/Bar\n" +
            "click " + art + "/MemberList/Table/0(Clone)/Sprite\nwait 2\nshow " + art + "/Lock/Conditions/1\n" +
            "click " + art + "/Lock/Button\nwait 2\nshow " + art + "/Name", dir =>
        {
            string login = Path.Combine(dir, "0101.json");
            File.WriteAllText(login, File.ReadAllText(login).Replace("{\"attriType\": 8, \"attriValue\": 10}", "{\"attriType\": 8, \"attriValue\": 15}"));
        });

        Assert.Contains("MoneyCount  text=\"1000\"", run.Player);                     // artifact_config: level 1 costs 1000 gold, 1 essence
        Assert.Contains("GoodsCount  text=\"1\"", run.Player);
        Assert.Contains("C1024_ArtifactTrainReqMessage {\"artifactId\":1,\"mode\":1,\"type\":0}", run.Server);
        Assert.Contains("Change  text=\"+3\"", run.Player);                            // the 1024 reply's change, not yet kept
        Assert.Contains("C1025_ArtifactOperateReqMessage {\"artifactId\":1,\"type\":1}", run.Server);
        Assert.Contains("BarValue  text=\"13/100\"", run.Player);                      // kept: the 1025 reply's values
        Assert.Contains("C1022_ArtifactCondReqMessage {\"artifactId\":2}", run.Server);
        Assert.Contains("Info  text=\"Reach role level {0}\"", run.Player);              // the 1022 reply's conditions, texts from the config
        Assert.Contains("C1023_ArtifactUnlockReqMessage {\"artifactId\":2}", run.Server);
        Assert.Equal("text=\"S\\nh\\ni\\ne\\nl\\nd\"", GameRun.Shown(run, art + "/Name"));   // the unlocked Shield is shown
    }

    // The hero trial, a building of the world map (map_world event 58): its panel (1551) and a sweep of a won battle (1554).
    [Fact]
    public void HeroTrialPanelListsTheTrialsAndAWonBattleIsSwept()
    {
        string trial = "UI Root/UI_LEVEL/UI_HeroTrialUI(Clone)/Panel/CenterOffset/MainContents/";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_discovery\nwait 3\n" +
            "click UI Root/UI_LEVEL/UI_LevelUI/MapTipContainer/58\nwait 3\nshow " + trial + "BattleSelect/Battles/0\n" +
            "click " + trial + "BattleSelect/Battles/0\nwait 2\nshow " + trial + "Battle/ItemInfo\n" +
            "click " + trial + "Battle/Sweep/SweepOnce\nwait 2\nshow UI Root/UI_LEVEL/UI_LevelUI/SweepClearing");

        Assert.Contains("<- 1551 ", run.Server);
        Assert.Contains("Name  text=\"[FFAE1C]Trial of Men\"", run.Player);            // hero_trial's first trial
        Assert.Contains("2", GameRun.Shown(run, "FightTime"));                               // the 1551 reply's tries left
        Assert.Contains("Name  text=\"Iron\"", run.Player);                               // its reward goods (hero_trial)
        Assert.Contains("C1554_BattleRaidsReqMessage {\"battleId\":10001,\"raidsNum\":1", run.Server);
        Assert.Contains("ExpValue  text=\"30\"", run.Player);                             // the 1554 reply's sweep result
        Assert.Contains("GoldValue  text=\"300\"", run.Player);
    }
}
