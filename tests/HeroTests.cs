using System.IO;
using Xunit;

// Heroes (the hero screen from the main city: experience, quality, star, equipment, reborn).
public class HeroTests
{
    const string Hero = "UI Root/UI_HERO/UI_HeroUI";
    const string OpenHero = "click UI Root/UI_MAIN/UI_MainUI/TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_hero\nwait 3\n";
    const string QualityUp = "click " + Hero + "/BottomRight/HeroInfo/QulityButton\nwait 1\n" +
        "click " + Hero + "/BottomRight/HeroInfo/Hero/HeroQulity/Bottom/EffectPanel/QulityUpButton\nwait 0.2\n";

    [Fact]
    public void HeroIsLevelledRaisedEquippedAndReborn()
    {
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + "show UI Root/UI_MAIN/UI_MainUI/TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_hero\n" +
            OpenHero + "show " + Hero + "/UpLeft\n" +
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

        // Arthas (hero 2101 of cards_config, from the 250 reply): level 1, 0 of the 100 exp of level 1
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
        // star: 10 soul stones (goods 1101, his id less 1000) of the 10 star 1 needs light the hero button; confirmed -> 252;
        // star 2 needs 20
        Assert.Contains("MainUI_hero\n  HeroPoint  sprite=hongdian", run.Player);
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

    // A skill of Arthas (hero 2101 at level 5 with Cleave, skill 1002 of cards_config) raised a level; the 256 request goes
    // when the skill page is left, and the reply's level and skill points are shown when it is opened again.
    [Fact]
    public void HeroSkillIsLevelledWithASkillPointAndGold()
    {
        string skill = Hero + "/BottomRight/HeroInfo/Hero/HeroSkill";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + OpenHero +
            "click " + Hero + "/BottomRight/HeroInfo/SkillButton\nwait 2\nshow " + skill + "/Center\n" +
            "click " + skill + "/Center/Normal0/AddButton\nwait 1\nshow " + skill + "/Center/Normal0/Level\n" +
            "click " + Hero + "/BottomRight/HeroInfo/EquipButton\nwait 2\n" +
            "click " + Hero + "/BottomRight/HeroInfo/SkillButton\nwait 2\nshow " + skill, dir =>
        {
            string login = Path.Combine(dir, "0101.json");
            File.WriteAllText(login, File.ReadAllText(login).Replace("\"level\": 1, \"exp\": 0, \"equipItems\"",
                "\"level\": 5, \"exp\": 0, \"skillItems\": [{\"skillId\": 1001, \"level\": 1}, {\"skillId\": 1002, \"level\": 1}], \"equipItems\""));
        });

        Assert.Contains("Name  text=\"Cleave\"", run.Player);                        // the normal attack (1001) is not listed
        Assert.Contains("Money  text=\"100\"", run.Player);                           // skill_config: money type 1, level 1
        Assert.Equal("text=\"2\"", GameRun.Shown(run, skill + "/Center/Normal0/Level"));
        Assert.Contains("C0256_HeroSkillLevelUpReqMessage {\"heroId\":1,\"levelUpItems\":[{\"skillId\":1002,\"addLevel\":1}]}", run.Server);
        string after = run.Player.Substring(run.Player.LastIndexOf("> show " + skill));
        Assert.Contains("Label  text=\"剩余技能点数:2\"", after);                   // the 256 reply's skill points
        Assert.Contains("Level  text=\"2\"", after);
        Assert.Contains("Money  text=\"200\"", after);
    }

    // A second hero (Jaina, hero 2102 of cards_config, at quality 5 and star 2: first of the hero heads, before Arthas) picked
    // again after Arthas: levelled with an exp book (255), her skill page lists Mend, and her weapon (the Staff of
    // cards_equip's show rows) is awakened (206).
    [Fact]
    public void SecondHeroIsSelectedLevelledAndHerWeaponAwakened()
    {
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + OpenHero +
            "show " + Hero + "/Props/ShowMode\nclick " + Hero + "/Props/ShowMode/1\nwait 2\nclick " + Hero + "/Props/ShowMode/0\nwait 2\n" +
            "show " + Hero + "/UpLeft/HeroName\n" +
            "click " + Hero + "/UpLeft/AddEXPButton\nwait 1\nclick " + Hero + "/BottomLeft/AddLevelPanel/0/0\nwait 2\n" +
            "show " + Hero + "/UpLeft/X\nclick " + Hero + "/BottomRight/HeroInfo/SkillButton\nwait 2\n" +
            "show " + Hero + "/BottomRight/HeroInfo/Hero/HeroSkill/Center\nclick " + Hero + "/BottomRight/HeroInfo/EquipButton\nwait 2\n" +
            "click " + Hero + "/Props/Equips/0\nwait 1\nclick " + Hero + "/Props/JXTab2\nwait 2\nshow " + Hero + "/Props/Left\n" +
            "click " + Hero + "/Props/JueXingButton\nwait 3\nshow " + Hero + "/Props/Left/Star", dir =>
        {
            string login = Path.Combine(dir, "0101.json");
            string text = File.ReadAllText(login);
            int from = text.IndexOf("{\"heroId\": 1, \"heroTid\": 2101"), to = text.IndexOf("\"combat\": 100}", from) + 14;
            string jaina = text.Substring(from, to - from).Replace("\"heroId\": 1, \"heroTid\": 2101, \"star\": 1, \"quality\": 1",
                "\"heroId\": 2, \"heroTid\": 2102, \"star\": 2, \"quality\": 5").Replace("\"lineupPos\": 1", "\"lineupPos\": 0");
            File.WriteAllText(login, text.Insert(to, ", " + jaina));
        });

        Assert.Contains("Quality  sprite=HeadBg_6", run.Player);                               // her quality 5
        Assert.Equal("text=\"Jaina\"", GameRun.Shown(run, Hero + "/UpLeft/HeroName"));
        Assert.Contains("C0255_HeroEatExpReqMessage {\"heroId\":2,\"goodsId\":1,\"goodsNum\":1}", run.Server);
        Assert.Contains("HeroEXP  text=\"20/200\"", run.Player);
        Assert.Contains("Name  text=\"Mend\"", run.Player);                                   // her skill besides the normal attack
        Assert.Contains("Name  text=\"Staff\"", run.Player);
        Assert.Contains("Icon  sprite=5100", run.Player);
        Assert.Contains("Property  text=\"攻击:+32\"", run.Player);   // cards_equip: attack 10 + quality 1's 10, star 1's +10% and +10
        Assert.Contains("C0206_EquipStarUpReqMessage {\"heroId\":2,\"position\":0}", run.Server);
        string stars = run.Player.Substring(run.Player.LastIndexOf("> show " + Hero + "/Props/Left/Star"));
        Assert.Contains("1  sprite=PurpleStar\n", stars);                                      // the 206 reply's star 2
        Assert.Contains("2  sprite=PurpleStarGray", stars);
    }

    // A mail holding a rune (glyph 7001 of goods_glyphs), iron and gold: its attachment is taken (702) and the rewards window
    // shows all three on one page; with the rune bag full (200 glyphs in the 150 push) the game asks first, and a cancel
    // takes nothing.
    const string Mail = "UI Root/UI_CITY/UI_POSTBOX/UI_PostboxUI/";
    const string TakeRuneMail = "click UI Root/UI_MAIN/UI_MainUI/TopLeft/TopOffset/MainUI_activity\nwait 2\n" +
        "show " + Mail + "PostboxWindow/MailList/Grid/0823467515\nclick " + Mail + "PostboxWindow/MailList/Grid/0823467515\nwait 1\n" +
        "click " + Mail + "PostPanel/PostWindow/ReceiveButton\nwait 2\n";

    static void RuneMail(string dir, string attachments = "[{\"goodsId\": 7001, \"count\": 1}, {\"goodsId\": 2001, \"count\": 2}, {\"attrId\": 5, \"count\": 100}]")
    {
        string list = Path.Combine(dir, "0700.json");
        File.WriteAllText(list, File.ReadAllText(list).Replace("\n]}}]", ",\n  {\"id\": \"m5\", \"roleId\": 1, \"type\": 1, \"title\": \"Runes\", " +
            "\"from\": \"System\", \"createTime\": 1765324840000, \"content\": \"A rune\", \"readed\": 0, \"deleteAfterRead\": 0, \"attachments\": " +
            attachments + "}\n]}}]"));
    }

    [Fact]
    public void MailWithARuneIsTakenAndAFullRuneBagAskedFirst()
    {
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + TakeRuneMail + "show UI Root/UI_GainRewards/UI_GainRewards/Window/Panel/Grid", dir => RuneMail(dir));

        Assert.Contains("Glyph  sprite=Glyph7001", run.Player);                                // the letter's first attachment
        Assert.Contains("C0702_MailGetAttachmentReqMessage {\"id\":\"m5\"}", run.Server);
        string rewards = run.Player.Substring(run.Player.LastIndexOf("> show UI Root/UI_GainRewards"));
        Assert.Contains("Name  text=\"Rune of Might\"", rewards);
        Assert.Contains("Name  text=\"Iron\"", rewards);
        Assert.Contains("Count  text=\"100\"", rewards);

        GameRun.Result full = GameRun.Play(GameRun.ToMainCity + TakeRuneMail + "show UIRoot3\n" +
            "click UIRoot3/UI_ConfirmationUI(Clone)/TypePanel1/Cancle\nwait 1", dir =>
        {
            RuneMail(dir);
            string login = Path.Combine(dir, "0101.json");
            string glyphs = "";
            for (int i = 0; i < 198; i++)
                glyphs += ", {\"id\": \"r" + i + "\", \"goodsId\": 7002, \"strengLevel\": 0, \"tradeNum\": 3, \"curNum\": 1, \"strengthMaxNum\": 0}";
            File.WriteAllText(login, File.ReadAllText(login).Replace("\"curNum\": 1, \"strengthMaxNum\": 0}]", "\"curNum\": 1, \"strengthMaxNum\": 0}" + glyphs + "]"));
        });

        Assert.Contains("Des  text=\"雕文数量已达上限,邮件获得的雕文将会被熔炼\"", full.Player);   // TextManager: MAIL_GLYPH_FULL
        Assert.DoesNotContain("C0702_MailGetAttachmentReqMessage", full.Server);
    }

    // The same mail holding iron and then 5 of Jaina's soul stones (goods 1102; hero 2102 is the stone's id + 1000): the rewards
    // window shows both; she is not owned, so its OK shows her on the main screen's hero panel (MainUI reads the stone's hero).
    [Fact]
    public void MailWithSoulStonesShowsThemAndTheirUnownedHero()
    {
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + TakeRuneMail + "show UI Root/UI_GainRewards/UI_GainRewards/Window/Panel/Grid\n" +
            "click UI Root/UI_GainRewards/UI_GainRewards/Window/Small/OK\nwait 3\nshow UI Root/UI_MAIN/UI_MainUI/ShowHero/Show/HeroInfo",
            dir => RuneMail(dir, "[{\"goodsId\": 2001, \"count\": 2}, {\"goodsId\": 1102, \"count\": 5}]"));

        string rewards = run.Player.Substring(run.Player.LastIndexOf("> show UI Root/UI_GainRewards"));
        Assert.Contains("Name  text=\"Iron\"\n    Count  text=\"2\"", rewards);
        Assert.Contains("Name  text=\"Jaina Soul Stone\"\n    Count  text=\"5\"", rewards);
        Assert.Contains("Name  text=\"Jaina\"", run.Player.Substring(run.Player.LastIndexOf("> show UI Root/UI_MAIN/UI_MainUI/ShowHero")));
        Assert.DoesNotContain("Exception", run.Player);
    }

    // The summon screen from the main screen's MainUI_library: Jaina (hero 2102 of cards_config) has her 10 soul stones, so a
    // click on her summons her (253); the 254 reply's new hero is shown by the main screen.
    [Fact]
    public void HeroIsSummonedFromItsSoulStones()
    {
        string list = "UI Root/UI_Summon/UI_Summon/Summon/CollectPanel/Table/1";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopLeft/BottomOffset/MainUI_library\nwait 3\nshow " + list + "\n" +
            "click " + list + "/0/Bg\nwait 3\nshow UI Root/UI_MAIN/UI_MainUI/ShowHero/Show/HeroInfo", dir =>
        {
            string login = Path.Combine(dir, "0101.json");
            File.WriteAllText(login, File.ReadAllText(login).Replace("{\"goodsId\": 1101, \"num\": 10}",
                "{\"goodsId\": 1101, \"num\": 10}, {\"goodsId\": 1102, \"num\": 10}"));
        });

        Assert.Contains("Label  text=\"Arthas\"", run.Player);                        // owned, with his level
        Assert.Contains("Label  text=\"Jaina\"", run.Player);                         // not owned, can be summoned
        Assert.Contains("CanSummon", run.Player);
        Assert.Contains("C0253_HeroSummonReqMessage {\"heroTId\":2102}", run.Server);
        Assert.Equal("text=\"Jaina\"", GameRun.Shown(run, "Name"));
        Assert.Equal("text=\"A mage hero\"", GameRun.Shown(run, "Info"));
        Assert.Contains("Label  text=\"Mend\"", run.Player);                           // her skill (cards_config) on the new-hero screen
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

    // Draw again at the diamond altar with 40 diamonds left (the 600 reply's 116) of the 50 a draw costs, no free draw and no
    // scroll: refused and asked to recharge; no second draw is asked for.
    [Fact]
    public void AltarDiamondDrawAgainWithTooFewDiamondsIsRefused()
    {
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + ToAltar +
            "click " + Altar + "/Right/PanelOne/RightOne/Button\nwait 4\n" +
            "click " + Altar + "/ReceiveAward/AwardList/Show/AgainButton\nwait 4\n", dir =>
        {
            string login = Path.Combine(dir, "0101.json");
            File.WriteAllText(login, File.ReadAllText(login).Replace("{\"attriType\": 4, \"attriValue\": 100}", "{\"attriType\": 4, \"attriValue\": 90}"));
            File.WriteAllText(Path.Combine(dir, "0600.json"), "[{\"cmd\": -600, \"type\": \"drawcard.C0600_DrawCardDrawRespMessage\", " +
                "\"fields\": {\"result\": 1, \"moduleType\": 1, \"itemList\": [{\"type\": 0, \"goodsItem\": {\"goodsId\": 2001, \"num\": 2}}]}}, " +
                "{\"cmd\": -116, \"type\": \"role_attri.C0116_RoleAttriChangeRespMessage\", \"fields\": {\"roleId\": 1, \"items\": [{\"attriType\": 4, \"attriValue\": 40}]}}]");
        });

        Assert.Contains("C0600_DrawCardDrawReqMessage {\"id\":1,\"num\":1,", run.Server);                       // the first draw
        Assert.Equal(run.Server.IndexOf("C0600_DrawCardDrawReqMessage"), run.Server.LastIndexOf("C0600_DrawCardDrawReqMessage"));
        Assert.DoesNotContain("Exception", run.Player);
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

    // The hero screen's glyphs tab (open from role level 15).
    [Fact]
    public void GlyphsTabOfTheHeroScreenOpensTheGlyphs()
    {
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + OpenHero +
            "click " + Hero + "/BottomRight/HeroInfo/GlyphsButton\nwait 2\nshow " + Glyphs + "/GlyphsPanel", dir =>
        {
            string login = Path.Combine(dir, "0101.json");
            File.WriteAllText(login, File.ReadAllText(login).Replace("{\"attriType\": 8, \"attriValue\": 10}", "{\"attriType\": 8, \"attriValue\": 15}"));
        });

        Assert.NotNull(GameRun.Shown(run, "KW_0"));                                    // the glyphs page, not the equipment
        Assert.Contains("StateNum  sprite=checked_3", run.Player);                      // hole 2, locked at level 15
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
        Assert.Contains("Info  text=\"Reach the role level\"", run.Player);                 // the 1022 reply's conditions, texts from the config
        Assert.Contains("C1023_ArtifactUnlockReqMessage {\"artifactId\":2}", run.Server);
        Assert.Equal("text=\"S\\nh\\ni\\ne\\nl\\nd\"", GameRun.Shown(run, art + "/Name"));   // the unlocked Shield is shown
    }

    // The statues (app_switch: open at role level 10, the artifacts at 12): the main screen made at level 10 gives the
    // function panel the statue button, and the panel opens once the role reaches 12 (here from a quest reward's 116 push).
    // Statue 1 (Arthas, the login's 1031 push) has title 1 enabled and in use; title 2 is enabled (1032), then used (1033).
    [Fact]
    public void StatueTitleIsEnabledAndUsed()
    {
        string statue = "UI Root/UI_DiaoXiang/UI_TongXiang/";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_task\nwait 1\n" +
            "click UI Root/UI_TASK/UI_TaskUI/TaskWindow/TaskPanel/Grid/011/Get\nwait 3\n" +
            "click UI Root/UI_TASK/UI_TaskUI/TaskWindow/CloseButton\nwait 1\n" +
            "click UI Root/UI_MAIN/UI_MainUI/TopLeft/BottomOffset/MainUI_library\nwait 1\n" +
            "click UI Root/UI_MAIN/UI_MainUI/TopLeft/Panel/MainUI_DiaoXiang\nwait 2\nshow " + statue + "MainPanel\n" +
            "click " + statue + "MainPanel/MemberList/Table/0/0\nwait 2\nshow " + statue + "DiaoXiaoGuanPanel/ItemList/Item1\n" +
            "click " + statue + "DiaoXiaoGuanPanel/ItemList/Item1\nwait 2\nshow " + statue + "InfoPanel\n" +
            "click " + statue + "InfoPanel/Button\nwait 2\nshow " + statue + "SinglePanel/Hero1\n" +
            "click " + statue + "SinglePanel/Hero1/ButtonGet\nwait 2\nshow " + statue + "SinglePanel/Hero1/ButtonUseing\n" +
            "click " + statue + "SinglePanel/Hero1/ButtonUseing\nwait 2\nshow " + statue + "SinglePanel", dir =>
        {
            string quest = Path.Combine(dir, "0401.json");
            File.WriteAllText(quest, File.ReadAllText(quest).Replace("{\"attriType\": 4, \"attriValue\": 120}",
                "{\"attriType\": 4, \"attriValue\": 120}, {\"attriType\": 8, \"attriValue\": 12}"));
        });

        Assert.Contains("Label  text=\"[35c0fe]雕像馆总价值:[-]  100\"", run.Player);     // the 1031 statue's worth
        Assert.Contains("Name  text=\"Hall of Men\"", run.Player);                           // statue_config's hall 1
        Assert.Contains("Useing  text=\"Stone\"", run.Player);                               // its quality 0
        Assert.Contains("Name  text=\"Arthas Stone\"", run.Player);                        // the info panel: hero and quality
        Assert.Contains("1  text=\"[35c0fe]力量:[-] 10 [eaa217]+12%\"", run.Player);      // title 1's add, star 5% + quality 5% + count 2%
        Assert.Contains("Conmuse  text=\"80\"", run.Player);                                 // title 2 costs 80
        Assert.Contains("C1032_EnableStatueReqMessage {\"statueId\":1,\"quality\":0,\"title\":2}", run.Server);
        Assert.Contains("> show " + statue + "SinglePanel/Hero1/ButtonUseing\n" + statue + "SinglePanel/Hero1/ButtonUseing", run.Player);
        Assert.Contains("C1033_UseStatueReqMessage {\"statueId\":1,\"quality\":0,\"title\":2}", run.Server);
        string used = run.Player.Substring(run.Player.LastIndexOf("> show " + statue + "SinglePanel"));
        Assert.Contains("CurUseing  text=\"当前使用雕像:ArthasStone([167b14]工匠级[-])\"", used);   // the 1033 reply's title 2
        Assert.Contains("LabelUsing", used.Substring(used.IndexOf("  Hero1\n"), used.IndexOf("  Hero2\n") - used.IndexOf("  Hero1\n")));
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

    // A hero trial fought: the line-up of the trial (Arthas, a human, for the Trial of Men), 1552 starts it, the battle runs
    // by the battle part's code and 1553 ends it; the result shows the 1552 goods and the 1553 exp.
    [Fact]
    public void HeroTrialBattleIsStartedFoughtAndEnded()
    {
        string trial = "UI Root/UI_LEVEL/UI_HeroTrialUI(Clone)/Panel/CenterOffset/MainContents/";
        string lineUp = "UI Root/UI_LEVEL/UI_LevelUI/LineUpPanel";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_discovery\nwait 3\n" +
            "click UI Root/UI_LEVEL/UI_LevelUI/MapTipContainer/58\nwait 3\nclick " + trial + "BattleSelect/Battles/0\nwait 2\n" +
            "click " + trial + "Battle/Attack\nwait 3\n" +
            "click " + lineUp + "/HeroHead_AllHero/ScrollPanel/AllHero/990909\nwait 2\n" +
            "click " + lineUp + "/BottomInfo/FightButton\nwait 5\n" +
            "click UI Root/UI_BATTLE/UI_BattleUI/Context/BottomLeft/Auto\nwait 60\n" +
            "show UI Root/UI_BATTLE/UI_BattleUI/Context/Center/ResultPanel");

        Assert.Contains("C1552_HeroTrialStartReqMessage {\"id\":1,\"dareItem\":{\"battleId\":10001,\"heroIds\":[0,0,0,1,0,0]", run.Server);
        Assert.Contains("C1553_HeroTrialEndReqMessage {\"battleId\":10001,\"result\":2,", run.Server);   // won
        Assert.Contains("\"sign\":\"t10001\"", run.Server);                                             // the 1552 reply's sign
        Assert.Equal("text=\"+20\"", GameRun.Shown(run, "ExpValue"));
        Assert.Equal("text=\"200\"", GameRun.Shown(run, "MoneyTxt"));
        Assert.Equal("text=\"exp+ 50\"", GameRun.Shown(run, "ExpTxt"));
        Assert.Contains("Icon  sprite=2001", run.Player);
    }

    // The world tree, a building of the world map (map_world event 61): its panel (1600), a level fought (1601, 1602); a
    // cleared level (the 1600 reply's status 1) is reset for its world_tree cost (1603) and can be fought again.
    [Fact]
    public void WorldTreeLevelIsFoughtAndAClearedOneReset()
    {
        string tree = "UI Root/UI_LEVEL/UI_WorldTreeUI(Clone)/Panel";
        string lineUp = "UI Root/UI_LEVEL/UI_LevelUI/LineUpPanel";
        const string open = "click UI Root/UI_MAIN/UI_MainUI/TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_discovery\nwait 3\n" +
            "click UI Root/UI_LEVEL/UI_LevelUI/MapTipContainer/61\nwait 3\n";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + open + "show " + tree + "/CenterOffset/MainContents/Battle/Level\n" +
            "click " + tree + "/CenterOffset/MainContents/Battle/Attack\nwait 3\n" +
            "click " + lineUp + "/HeroHead_AllHero/ScrollPanel/AllHero/990909\nwait 2\n" +
            "click " + lineUp + "/BottomInfo/FightButton\nwait 5\n" +
            "click UI Root/UI_BATTLE/UI_BattleUI/Context/BottomLeft/Auto\nwait 60\n" +
            "show UI Root/UI_BATTLE/UI_BattleUI/Context/Center/ResultPanel");

        Assert.Contains("<- 1600 ", run.Server);
        Assert.Contains("Name  text=\"Forest Road\"", run.Player);                   // world_tree's levels: their battles' names
        Assert.Contains("Name  text=\"Old Bridge\"", run.Player);
        Assert.Contains("C1601_WorldTreeBattleStartReqMessage {\"treeId\":1,\"dareItem\":{\"battleId\":10001,\"heroIds\":[0,0,0,1,0,0]", run.Server);
        Assert.Contains("C1602_WorldTreeBattleEndReqMessage {\"battleId\":10001,\"result\":2,", run.Server);
        Assert.DoesNotContain("at BattleUI.Update", run.Player);                      // the battle's flags as BattleUI reads them
        Assert.Equal("text=\"+15\"", GameRun.Shown(run, "ExpValue"));             // the 1602 reply
        Assert.Equal("text=\"exp+ 30\"", GameRun.Shown(run, "ExpTxt"));
        Assert.Contains("Icon  sprite=7100", run.Player);                               // the 1601 reply's goods

        GameRun.Result reset = GameRun.Play(GameRun.ToMainCity + open +
            "click " + tree + "/CenterOffset/MainContents/Battle/Level/Table/0\nwait 1\n" +
            "click " + tree + "/CenterOffset/MainContents/Battle/Reset\nwait 1\nshow " + tree + "/AddFightTimesPad\n" +
            "click " + tree + "/AddFightTimesPad/OK\nwait 2\nshow " + tree + "/CenterOffset/MainContents/Battle/Attack", dir =>
        {
            string panel = Path.Combine(dir, "1600.json");
            File.WriteAllText(panel, File.ReadAllText(panel).Replace("{\"treeId\": 1, \"status\": 0", "{\"treeId\": 1, \"status\": 1"));
        });

        Assert.Equal("text=\"50\"", GameRun.Shown(reset, "RMB"));                    // world_tree: tree 1's reset costs 50
        Assert.Contains("C1603_WorldTreeResetReqMessage {\"treeId\":1}", reset.Server);
        Assert.Contains("> show " + tree + "/CenterOffset/MainContents/Battle/Attack\n" + tree + "/CenterOffset/MainContents/Battle/Attack", reset.Player);
    }

    // The endless trial, a building of the world map (map_world event 63): its panel (1516: best floor 2), a reset to floor 1
    // (1517), then the floors fought one after another (350/351 of battle type 10) and the panel asked for again.
    [Fact]
    public void EndlessTrialIsResetAndItsFloorsFoughtInARow()
    {
        string endless = "UI Root/UI_LEVEL/UI_InfiniteTrailUI(Clone)/Panel/CenterOffset/MainContents/Battle";
        string lineUp = "UI Root/UI_LEVEL/UI_LevelUI/LineUpPanel";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_discovery\nwait 3\n" +
            "click UI Root/UI_LEVEL/UI_LevelUI/MapTipContainer/63\nwait 3\nshow " + endless + "\n" +
            "click " + endless + "/Reset\nwait 1\nshow UIRoot3\nclick UIRoot3/UI_ConfirmationUI(Clone)/TypePanel1/OK\nwait 2\n" +
            "show " + endless + "/Time\nclick " + endless + "/Attack\nwait 3\n" +
            "click " + lineUp + "/HeroHead_AllHero/ScrollPanel/AllHero/990909\nwait 2\n" +
            "click " + lineUp + "/BottomInfo/FightButton\nwait 5\n" +
            "click UI Root/UI_BATTLE/UI_BattleUI/Context/BottomLeft/Auto\nwait 60", dir =>
        {
            foreach (string f in new[] { "0350.json", "0351.json" })
                File.WriteAllText(Path.Combine(dir, f), File.ReadAllText(Path.Combine(dir, f)).Replace("\"battleType\": 1,", "\"battleType\": 10,"));
        });

        Assert.Contains("MaxLevel  text=\"2\"", run.Player);                          // the 1516 reply's best floor
        Assert.Contains("Far  text=\"最远挑战\"", run.Player);
        Assert.Contains("ItemFrame  sprite=7100", run.Player);                           // endless_trial: floor 2's first-clear goods
        Assert.Contains("Des  text=\"您将重置到第[ff0000]1[-]关卡再次征战\"", run.Player);
        Assert.Contains("<- 1517 ", run.Server);
        Assert.Equal("text=\"0\"", GameRun.Shown(run, endless + "/Time"));           // the 1517 reply's resets left
        int first = run.Server.IndexOf("C0350_BattleStartReqMessage {\"dareItem\":{\"battleId\":10001,\"heroIds\":[0,0,0,1,0,0],\"battleType\":10");
        int next = run.Server.IndexOf("C0350_BattleStartReqMessage {\"dareItem\":{\"battleId\":10002,");
        Assert.True(first > 0 && next > first, run.Server);                              // floor 1 (after the reset), then floor 2
        Assert.Contains("C0351_BattleEndReqMessage {\"battleId\":10002,\"result\":2,", run.Server);
        Assert.True(run.Server.LastIndexOf("<- 1516 ") > run.Server.LastIndexOf("C0351_BattleEndReqMessage"));   // back to the panel
    }
}
