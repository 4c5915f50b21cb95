using System.IO;
using System.Text.RegularExpressions;
using Xunit;

// The city's jobs (depot, buildings, building tech, world map), each from the main city.
public class CityTests
{
    const string Depot = "UI Root/UI_CITY/UI_BUILDING_DEPOT/UI_BuildingDepot/BottomRightOffset/";

    // The lines the player printed for the n-th "show PATH" (up to the next command).
    static string Section(GameRun.Result run, string path, int n = 1)
    {
        string[] parts = run.Player.Replace("\r", "").Split(new[] { "> show " + path + "\n" }, System.StringSplitOptions.None);
        Assert.True(parts.Length > n, "no show " + n + " of " + path);
        int end = parts[n].StartsWith("> ") ? 0 : parts[n].IndexOf("\n> ");
        return end < 0 ? parts[n] : parts[n].Substring(0, end);
    }

    // The login's goods are the depot's two: 5 iron (material) and 3 bread (stamina).
    static void DepotGoods(string dir)
    {
        string login = Path.Combine(dir, "0101.json");
        File.WriteAllText(login, Regex.Replace(File.ReadAllText(login),
            "\\{\"cmd\": -150, .*?\\}\\]\\}\\}",
            "{\"cmd\": -150, \"type\": \"warehouse.C0150_GoodsSynchRespMessage\", \"fields\": {\"itemList\": " +
            "[{\"goodsId\": 2001, \"num\": 5}, {\"goodsId\": 3001, \"num\": 3}]}}"));
    }

    [Fact]
    public void DepotListsSellsAndUsesGoodsAndItsCountsFollowTheReplies()
    {
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopLeft/TopOffset/MainUI_cangku\nwait 2\n" +
            "show " + Depot + "MainContents/Contents/0\nshow " + Depot + "MainContents/Contents/1\n" +
            // sell 2 of the iron
            "click " + Depot + "Button/MaterialButton\nwait 1\n" +
            "click " + Depot + "MainContents/Contents/0\nwait 1\n" +
            "click " + Depot + "ContentsInfo/Button/SellButton\nwait 1\n" +
            "click " + Depot + "SellInfo/Contents/Number/Button/Add\nwait 1\n" +
            "show " + Depot + "SellInfo/Contents/PriceCountInfo\n" +
            "click " + Depot + "SellInfo/Contents/SellButton\nwait 2\n" +
            "show " + Depot + "MainContents/Contents/0\n" +
            "show UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_gold_Offset\n" +
            // use 1 bread
            "click " + Depot + "Button/ConsumableButton\nwait 1\n" +
            "click " + Depot + "MainContents/Contents/0\nwait 1\n" +
            "click " + Depot + "ContentsInfo/Button/UseButton\nwait 1\n" +
            "click " + Depot + "UseInfo/Contents/Number/Button/Min\nwait 1\n" +
            "click " + Depot + "UseInfo/Contents/UseButton\nwait 2\n" +
            "show " + Depot + "MainContents/Contents/0\n" +
            "show UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_power_Offset", DepotGoods);

        string items = Depot + "MainContents/Contents/0";
        Assert.Contains("Icon  sprite=2001", Section(run, items, 1));       // listed from the login's goods
        Assert.Contains("Label  text=\"5\"", Section(run, items, 1));
        Assert.Contains("Icon  sprite=3001", Section(run, Depot + "MainContents/Contents/1"));
        Assert.Contains("Label  text=\"3\"", Section(run, Depot + "MainContents/Contents/1"));
        Assert.Contains("Label  text=\"100\"", Section(run, Depot + "SellInfo/Contents/PriceCountInfo"));   // 2 x 50
        Assert.Contains("C0151_GoodsSellReqMessage {\"goodsId\":2001,\"goodsNum\":2}", run.Server);
        Assert.Contains("Label  text=\"3\"", Section(run, items, 2));    // the sell reply's count
        Assert.Contains("Label  text=\"10100\"", Section(run, "UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_gold_Offset"));
        Assert.Contains("C0154_GoodsUseReqMessage {\"goodsId\":3001,\"goodsNum\":1}", run.Server);
        Assert.Contains("Icon  sprite=3001", Section(run, items, 3));
        Assert.Contains("Label  text=\"2\"", Section(run, items, 3));    // the use reply's count
        Assert.Contains("Label  text=\"110/80\"", Section(run, "UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_power_Offset"));
    }

    const string Signs = "UI Root/UI_CITY/UI_BUILD_PANEL/UI_BuildFunctionPanel/UI_BuildScreenUI(Clone)/Function/";
    const string NewBuilding = "UI Root/UI_CITY/UI_BUILDING/UI_BuildingPanelUI/LeftBottom/Panel/Scroll View/UITable/";
    const string Food = "UI Root/UI_CITY/UI_BUILDING_FOOD_PANEL/UI_BuildFood/Center/RightPanel/";
    const string Wood = "UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_wood_Offset";

    // The city of the login reply: city hall, gold mine (500 gold ready), canteen (3 roast meat), academy, house (level 1);
    // 1000 wood, 100 diamonds. A new house comes at the middle of the screen and is dragged to (800, 500) before OK.
    [Fact]
    public void BuildingsCollectFeedLevelUpAndAreBuiltAndTheBuildCdIsSpedUp()
    {
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            // collect the gold mine's output from its sign
            "click " + Signs + "9/Icon\nwait 1\n" +
            "show UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_gold_Offset\n" +
            // feed hero 2101 one roast meat in the canteen (its sign)
            "click " + Signs + "93/Icon\nwait 2\n" +
            "show " + Food + "FoodPercent\n" +
            "click " + Food + "Foods/0/Icon\nwait 3\n" +
            "show " + Food + "FoodPercent\nshow " + Food + "Foods/0/Count\n" +
            "click UI Root/UI_CITY/UI_BUILDING_FOOD_PANEL/UI_BuildFood/Center/Close\nwait 1\n" +
            // level the house up from its sign (400 wood)
            "click " + Signs + "91/Icon\nwait 1\n" +
            "show UI Root/UI_CITY/UI_BUILD_LEVELUP_PANEL/UI_BuildLevelUp/Center/RightPanel/LevelUp\n" +
            "click UI Root/UI_CITY/UI_BUILD_LEVELUP_PANEL/UI_BuildLevelUp/Center/Button\nwait 2\n" +
            "show " + Wood + "\n" +
            // a tower costs 5000 wood: refused; then a house (100 wood) is put down
            "click UI Root/UI_MAIN/UI_MainUI/TopLeft/BottomOffset/MainUI_build\nwait 2\n" +
            "click " + NewBuilding + "16\nwait 1\n" +
            "show UIRoot3/UI_ConfirmationUI(Clone)\n" +
            "click UIRoot3/UI_ConfirmationUI(Clone)/TypePanel2/OK\nwait 1\n" +
            "click " + NewBuilding + "05\nwait 2\n" +
            "drag City/minju#2 -> 800 500\nwait 1\n" +
            "click UI Root/UI_CITY/UI_BUILDING_MOVE/UI_BuildingMove/BottomRight/List1/OK\nwait 2\n" +
            "show City\nshow " + Wood + "\n" +
            // the build CD of the reply (10 minutes): the next building opens the CD panel; speed it up with diamonds
            "click UI Root/UI_MAIN/UI_MainUI/TopLeft/BottomOffset/MainUI_build\nwait 2\n" +
            "click " + NewBuilding + "16\nwait 1\n" +
            "show UI Root/UI_CITY/UI_BUILD_CD_PANEL/UI_BuildCDPanel/RMB\n" +
            "click UI Root/UI_CITY/UI_BUILD_CD_PANEL/UI_BuildCDPanel/Button\nwait 2\n" +
            "show UI Root/UI_CITY/UI_BUILD_CD_PANEL\n" +
            "show UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_diamond_Offset");

        Assert.Contains("C0304_BuildReapReqMessage {\"buildId\":2}", run.Server);
        Assert.Contains("Label  text=\"10500\"", Section(run, "UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_gold_Offset"));
        Assert.Contains("text=\"0/100\"", Section(run, Food + "FoodPercent", 1));          // hero 2101's loyalty exp
        Assert.Contains("C0261_HeroLoyaltyExpUpReqMessage {\"heroId\":1,\"foodId\":4001}", run.Server);
        Assert.Contains("text=\"50/100\"", Section(run, Food + "FoodPercent", 2));         // the feed reply's exp...
        Assert.Contains("text=\"2\"", Section(run, Food + "Foods/0/Count"));                // ...and food count
        Assert.Contains("Label  text=\"400\"", Section(run, "UI Root/UI_CITY/UI_BUILD_LEVELUP_PANEL/UI_BuildLevelUp/Center/RightPanel/LevelUp"));
        Assert.Contains("C0301_BuildUplevelReqMessage {\"buildId\":5}", run.Server);
        Assert.Contains("Label  text=\"600\"", Section(run, Wood, 1));
        Assert.Contains("Des  text=", Section(run, "UIRoot3/UI_ConfirmationUI(Clone)"));        // the tower is refused...
        Assert.DoesNotContain("\"buildTId\":1011", run.Server);                              // ...and never asked for
        Assert.Contains("C0303_BuildNewReqMessage {\"buildTId\":1010,\"posX\":44,\"posZ\":46}", run.Server);   // where it was dragged
        Assert.Equal(2, Regex.Matches(Section(run, "City"), "\n  minju").Count);
        Assert.Contains("Label  text=\"500\"", Section(run, Wood, 2));
        Assert.Contains("Label  text=\"x50\"", Section(run, "UI Root/UI_CITY/UI_BUILD_CD_PANEL/UI_BuildCDPanel/RMB"));
        Assert.Contains("<- 306 ", run.Server);                                         // the speed-up request (an empty body)
        Assert.Equal("", Section(run, "UI Root/UI_CITY/UI_BUILD_CD_PANEL").Trim());          // the CD is over: the panel closed
        Assert.Contains("Label  text=\"50\"", Section(run, "UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_diamond_Offset"));
    }

    const string Menu = "UI Root/UI_CITY/UI_BUILDING_FUNCTION/UI_BuildFunctionsUI/BottomRight/List/";
    const string Info = "UI Root/UI_CITY/UI_BUILDING_INFO_PANEL/UI_BuildDesPanel/Center";

    // A tap on the house (cells 40/40) opens its menu: level up, move, info. Info shows its panel (build_config, level 1),
    // and the gold mine's shows what it makes. Move lets a drag carry the house: OK refuses it over the gold mine, and puts it
    // down at the screen point (500, 300) (302).
    [Fact]
    public void TheBuildingMenuFromATapShowsABuildingsInfoAndMovesIt()
    {
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "tap City/minju\nwait 1\nshow " + Menu + "\n" +
            "click " + Menu + "Function6\nwait 1\nshow " + Info + "\n" +
            "click " + Info + "/Close\nwait 1\n" +
            "tap City/jinku\nwait 1\nclick " + Menu + "Function6\nwait 1\nshow " + Info + "\n" +
            "click " + Info + "/Close\nwait 1\n" +
            "tap City/minju\nwait 1\nclick " + Menu + "Function5\nwait 1\n" +
            "drag City/minju -> City/jinku\nwait 1\n" +
            "click UI Root/UI_CITY/UI_BUILDING_MOVE/UI_BuildingMove/BottomRight/List1/OK\nwait 1\n" +
            "drag City/minju -> 500 300\nwait 1\n" +
            "click UI Root/UI_CITY/UI_BUILDING_MOVE/UI_BuildingMove/BottomRight/List1/OK\nwait 2\n" +
            "show UI Root/UI_CITY/UI_BUILDING_MOVE");

        string menu = Section(run, Menu);
        Assert.Contains("Word  sprite=word_shengji", menu);
        Assert.Contains("Word  sprite=word_yidong", menu);
        Assert.Contains("Word  sprite=word_xiangqing", menu);
        string house = Section(run, Info, 1);
        Assert.Contains("Name  text=\"House 级 1\"", house);
        Assert.Contains("Info  text=\"A house\"", house);
        Assert.Contains("CurLevel  text=\"Lv.1\"", house);
        Assert.Contains("Icon  sprite=Build1010", house);
        string mine = Section(run, Info, 2);
        Assert.Contains("Name  text=\"Gold Mine 级 1\"", mine);
        Assert.Contains("Count  text=\"6000/小时\"", mine);                                  // what it makes (build_levelUp)...
        Assert.Contains("MaxCount  text=\"1000\"", mine);                                     // ...and holds
        Assert.Single(Regex.Matches(run.Server, "C0302_BuildMoveReqMessage"));            // not onto the gold mine...
        Assert.Contains("C0302_BuildMoveReqMessage {\"buildId\":5,\"posX\":32,\"posZ\":35}", run.Server);   // ...but there
        Assert.Equal("", Section(run, "UI Root/UI_CITY/UI_BUILDING_MOVE").Trim());        // put down: the move bar closed
        Assert.DoesNotContain("Exception", run.Player);
    }

    // The city hall at its top level (2, build_levelUp): its menu's level up opens the panel, which says so and shows the
    // role level its level needed.
    [Fact]
    public void TheLevelUpPanelOfACityHallAtItsTopLevelShowsItsNeededLevel()
    {
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "tap City/SM_zhucheng01\nwait 1\nclick " + Menu + "Function6\nwait 1\n" +
            "show UI Root/UI_CITY/UI_BUILD_LEVELUP_PANEL/UI_BuildLevelUp/Center", dir =>
            {
                string login = Path.Combine(dir, "0101.json");
                File.WriteAllText(login, File.ReadAllText(login)
                    .Replace("\"buildTId\": 1000, \"buildLevel\": 1", "\"buildTId\": 1000, \"buildLevel\": 2"));
            });

        string panel = Section(run, "UI Root/UI_CITY/UI_BUILD_LEVELUP_PANEL/UI_BuildLevelUp/Center");
        Assert.Contains("Name  text=\"City Hall已升至满级\"", panel);
        Assert.Contains("NeedLevel  text=\"[E8CB69]需要领主等级[FF0000] [-][05C92F]1级[-]\"", panel);
        Assert.DoesNotContain("Exception", run.Player);
    }

    const string Tech = "UI Root/UI_CITY/UI_BuildTech_Panel/UI_BuildTech/";

    // The academy's sign opens its techs; tech 1 is at level 1 (login's tech list) and its level 2 costs 1000 gold.
    [Fact]
    public void StudyingATechRaisesItsLevelAndEffect()
    {
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click " + Signs + "16/Icon\nwait 2\n" +
            "click " + Tech + "ListPanel/Grid/1001\nwait 1\n" +
            "show " + Tech + "InfoPanel\n" +
            "click " + Tech + "InfoPanel/Button\nwait 2\n" +
            "show " + Tech + "InfoPanel\nshow " + Tech + "ListPanel/Grid/1001\n" +
            "show UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_gold_Offset");

        string before = Section(run, Tech + "InfoPanel", 1), after = Section(run, Tech + "InfoPanel", 2);
        Assert.Contains("Cur  text=\"当前级Attack +1%\"", before);
        Assert.Contains("Label  text=\"1000\"", before);
        Assert.Contains("C1701_BuildTechStudyReqMessage {\"techId\":1}", run.Server);
        Assert.Contains("Cur  text=\"当前级Attack +2%\"", after);                   // the new level's effect
        Assert.Contains("Next  text=\"下一级Attack +3%\"", after);
        Assert.Contains("Level  text=\"[FFA100]Lv.2\"", Section(run, Tech + "ListPanel/Grid/1001"));
        Assert.Contains("Label  text=\"9000\"", Section(run, "UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_gold_Offset"));
    }

    // Past campaign level 10001 with its chapter award taken (352) the city has its farmers and lumber robots (142: robot 7
    // with 6 s left, robot 8 with a day): robot 7's time runs out on its walk, its sign comes up and takes its wood (141).
    [Fact]
    public void ALumberRobotWhoseTimeIsUpBringsItsWoodFromItsSign()
    {
        const string Sign = "UI Root/UI_BuildScreenLumberUI(Clone)";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + "wait 20\n" +
            "show " + Sign + "\n" +
            "click " + Sign + "/Sprites/Icon\nwait 0.2\n" +
            "show " + Sign + "\nwait 2\nshow " + Wood, dir =>
            {
                string login = Path.Combine(dir, "0101.json");
                File.WriteAllText(login, File.ReadAllText(login)
                    .Replace("\"curChallengeNum\": 0}]", "\"curChallengeNum\": 0}], \"chapterAwardItems\": [{\"chapterId\": 1000, \"awardStars\": [3]}]")
                    .Replace("\"lumberList\": []", "\"lumberList\": [{\"lumberId\": 7, \"remainDate\": 6, \"hireLevel\": 10}, " +
                        "{\"lumberId\": 8, \"remainDate\": 86400, \"hireLevel\": 10}]"));
            });

        Assert.Contains("Icon", Section(run, Sign, 1));
        Assert.Contains("C0141_LumberAwardReqMessage {\"lumberId\":7}", run.Server);
        Assert.Contains("Count  text=\"+2400\"", Section(run, Sign, 2));                // lumber_config: 100 an hour for 24 hours
        Assert.Contains("Label  text=\"3400\"", Section(run, Wood));
    }

    const string MapTips = "UI Root/UI_LEVEL/UI_LevelUI/MapTipContainer/";
    const string Boss = "UI Root/UI_LEVEL/UI_MapMonsterUI(Clone)/Panel/CenterOffset/MainContents/BattleSelect/";

    // The world map of the 650 reply: its open cells hold map buildings with tips; 55 is a box (map_world box 1: 200 gold),
    // 57 the map bosses (1051: the Stone Giant and a second boss), the first fought to its end (1052: 100 gold each 100 hp
    // of the boss's blood; 1053 reply: 25 role exp, hero 1 +60 exp).
    [Fact]
    public void TheWorldMapOpensItsBoxIsOpenedAndItsBossChallengedToTheEnd()
    {
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_discovery\nwait 3\n" +
            "show " + MapTips + "55\n" +
            "click " + MapTips + "55\nwait 3\n" +
            "show UI Root/UI_GainRewards/UI_GainRewards/Window/Panel/Grid\n" +
            "show UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_gold_Offset\n" +
            // 57 is the map boss: its panel (1051), its battles (1054), the line-up, the challenge (1052) and the battle
            "click " + MapTips + "57\nwait 3\n" +
            "show " + Boss + "Battles/1\n" +
            "click " + Boss + "Battles/0\nwait 2\n" +
            "show " + Boss + "Tips\n" +
            "click " + Boss + "Tips/ItemInfo/ItemIcon/0/0\nwait 3\n" +
            "click UI Root/UI_LEVEL/UI_LevelUI/LineUpPanel/HeroHead_AllHero/ScrollPanel/AllHero/990909\nwait 2\n" +   // hero 1 joins
            "click UI Root/UI_LEVEL/UI_LevelUI/LineUpPanel/BottomInfo/FightButton\nwait 5\n" +
            "show UI Root/UI_BATTLE\n" +
            "click UI Root/UI_BATTLE/UI_BattleUI/Context/BottomLeft/Auto\nwait 60\n" +
            "show UI Root/UI_BATTLE/UI_BattleUI/Context/Center/ResultPanel", dir =>
            {
                string bosses = Path.Combine(dir, "1051.json");
                File.WriteAllText(bosses, File.ReadAllText(bosses).Replace("\"dareCd\": 0}]", "\"dareCd\": 0}, " +
                    "{\"id\": 2, \"name\": \"Ice Queen\", \"surplusDareNum\": 2, \"desc\": \"Cold\", \"roleLvLimit\": 1, \"bossDesc\": \"Brr\", \"dareCd\": 0}]"));
            });

        Assert.Contains("<- 650 ", run.Server);                                                 // the map asked for
        Assert.StartsWith(MapTips + "55", Section(run, MapTips + "55"));                          // the box's tip on the map
        Assert.Contains("C0654_MapOpenBoxReqMessage {\"eventId\":55}", run.Server);
        Assert.Contains("Count  text=\"200\"", Section(run, "UI Root/UI_GainRewards/UI_GainRewards/Window/Panel/Grid"));
        Assert.Contains("Label  text=\"10200\"", Section(run, "UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_gold_Offset"));
        Assert.Contains("Name  text=\"Ice Queen\"", Section(run, Boss + "Battles/1"));         // the second boss's slot
        Assert.Contains("C1054_MapBossDetailReqMessage {\"id\":1}", run.Server);
        Assert.Contains("Name  text=\"Stone Giant\"", Section(run, Boss + "Tips"));
        Assert.Contains("LeftTime  text=\"3\"", Section(run, Boss + "Tips"));                 // challenges left (1051)
        Assert.Contains("C1052_MapBossDareStartReqMessage {\"id\":1,\"dareItem\":{\"battleId\":10001,\"heroIds\":[0,0,0,1,0,0]", run.Server);
        Assert.Contains("UI_BattleUI", Section(run, "UI Root/UI_BATTLE"));                     // the boss battle is on
        Assert.Contains("C1053_MapBossDareEndReqMessage {\"battleId\":10001,\"result\":2,", run.Server);   // won: its end sent
        Assert.DoesNotContain("DivideByZeroException", run.Player);                             // the blood rule's gold
        string result = Section(run, "UI Root/UI_BATTLE/UI_BattleUI/Context/Center/ResultPanel");
        Assert.Contains("MapBoss", result);                                                     // the boss's result...
        Assert.Contains("ExpValue  text=\"25\"", result);                                      // ...from the 1053 reply
        Assert.Contains("ExpTxt  text=\"exp+ 60\"", result);
    }

    const string OpenMap = "click UI Root/UI_MAIN/UI_MainUI/TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_discovery\nwait 3\n";
    const string Loot = "UI Root/UI_LEVEL/UI_ResLootUI(Clone)/Panel/CenterOffset/MainContents/";

    // Map point 59 is my tower (resource_loot res_point 1: gold, at most 300), full in the 650 reply: its tip shows, and
    // its pad reaps it (659 reply: +300 gold).
    [Fact]
    public void AFullResourcePointIsReapedFromItsTip()
    {
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + OpenMap +
            "show " + MapTips + "59\n" +
            "click " + MapTips + "59\nwait 2\nshow " + Loot + "Bg6\n" +
            "click " + Loot + "Bg6/OK\nwait 0.5\nshow " + MapTips + "59\nwait 2\n" +
            "show UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_gold_Offset");

        Assert.Contains("Icon  sprite=money_5", Section(run, MapTips + "59", 1));           // full: its output's tip
        Assert.Contains("StoreMax  text=\"300\"", Section(run, Loot + "Bg6"));
        Assert.Contains("C0659_MapResReapReqMessage {\"eventId\":59}", run.Server);
        Assert.Contains("Count  text=\"+300\"", Section(run, MapTips + "59", 2));           // the reaped output flies up
        Assert.Contains("Label  text=\"10300\"", Section(run, "UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_gold_Offset"));
    }

    // Map point 60 is held by the player Rival (650 reply); its pad (679) enters his city (685 reply: his city hall, gold
    // mine and tower, each with its board; a tap on one shows its name and level), shown with his name, level and the gold
    // to loot; closing it goes back to the map.
    [Fact]
    public void AnotherPlayersCityIsViewedFromHisMapPointAndLeft()
    {
        const string Other = "UI Root/UI_OtherCityUI/UI_OtherCity";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + OpenMap +
            "show " + MapTips + "60\n" +
            "click " + MapTips + "60\nwait 2\n" +
            "click " + Loot + "Bg7/Player/Scout\nwait 5\n" +
            "show City\nshow " + Other + "\nshow UI Root/UI_OTHERBUILD_PANEL\n" +
            "tap City/jinku\nwait 1\nshow UI Root/UI_OTHERBUILD_PANEL\n" +
            "tap City/SM_zhucheng01\nwait 1\nshow UI Root/UI_OTHERBUILD_PANEL\n" +
            "click " + Other + "/RightOffset/Colse\nwait 5\n" +
            "show UI Root/UI_OtherCityUI\nshow UI Root/UI_LEVEL");

        Assert.Contains("Name  text=\"Rival\"", Section(run, MapTips + "60"));
        Assert.Contains("C0679_ResPointInfoReqMessage {\"eventId\":60}", run.Server);
        Assert.Contains("C0685_ResPointEnterReqMessage {\"eventId\":60}", run.Server);
        string city = Section(run, "City");
        Assert.Contains("\n  SM_zhucheng01", city);                                   // his buildings...
        Assert.Contains("\n  jinku", city);
        Assert.DoesNotContain("\n  minju", city);                                  // ...not my house
        Assert.Equal(3, Regex.Matches(Section(run, "UI Root/UI_OTHERBUILD_PANEL"), "UI_BuildScreenUI").Count);   // a board each
        Assert.DoesNotContain("Name  text=", Section(run, "UI Root/UI_OTHERBUILD_PANEL"));
        string picked = Section(run, "UI Root/UI_OTHERBUILD_PANEL", 2);                   // a tap picks his gold mine...
        Assert.Contains("Name  text=\"Gold Mine\"", picked);
        Assert.Contains("Level  text=\"级 3\"", picked);
        picked = Section(run, "UI Root/UI_OTHERBUILD_PANEL", 3);                          // ...then his city hall alone
        Assert.Contains("Name  text=\"City Hall\"", picked);
        Assert.DoesNotContain("Gold Mine", picked);
        string bar = Section(run, Other);
        Assert.Contains("Name  text=\"Rival\"", bar);
        Assert.Contains("Lvl  text=\"12\"", bar);
        Assert.Contains("Res0  text=\"x800\"", bar);
        Assert.Equal("", Section(run, "UI Root/UI_OtherCityUI").Trim());              // left: back on the map
        Assert.Contains("UI_LevelUI", Section(run, "UI Root/UI_LEVEL"));
    }

    // The treasure hunt (1280 reply: spot (3,2) dug, 10 s a dig) turns the map to its hunt. A tap on the map picks the spot
    // under it (the fog cover's middle: (7,7)), its OK digs it 10 s later (1281 reply: +150 gold); a tap on a dug spot
    // offers nothing. Its record (1282) lists the digs with their findbox_config text.
    [Fact]
    public void TheTreasureHuntDigsTheTappedSpotAndListsItsDigs()
    {
        const string Hunt = "UI Root/UI_LEVEL/UI_FindBaoUI(Clone)";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + OpenMap +
            "click UI Root/UI_LEVEL/UI_LevelUI/MapSelectPanel/FindBaoBtn\nwait 3\n" +
            "show " + Hunt + "\nshow UI Root/UI_LEVEL/UI_LevelUI/MapSelectPanel\n" +
            "tap LevelScreen/scene/Ditu/SM_zhanyi01_mimu\nwait 1\nshow " + Hunt + "/Window\n" +
            "click " + Hunt + "/Window/OK\nwait 1\nshow " + Hunt + "/Window\nwait 10\n" +
            "show UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_gold_Offset\n" +
            "tap LevelScreen/scene/Ditu/SM_zhanyi01_mimu\nwait 1\nshow " + Hunt + "/Window\n" +
            "click UI Root/UI_LEVEL/UI_LevelUI/MapSelectPanel/FindBaoRecordBtn\nwait 2\nshow " + Hunt + "/Record");

        Assert.Contains("<- 1280 ", run.Server);
        Assert.StartsWith(Hunt, Section(run, Hunt));                                          // the hunt's pads are on
        Assert.Contains("FindBaoRecordBtn", Section(run, "UI Root/UI_LEVEL/UI_LevelUI/MapSelectPanel"));
        Assert.Contains("Text  text=\"当前所选勘察的区域坐标为: ( 7 , 7 )\"", Section(run, Hunt + "/Window", 1));   // the tapped spot
        Assert.Contains("Label  text=\"勘察中(9秒)\"", Section(run, Hunt + "/Window", 2));                     // digging
        Assert.Contains("C1281_FindBoxOpenReqMessage {\"x\":7,\"y\":7,", run.Server);
        Assert.Contains("Label  text=\"10150\"", Section(run, "UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_gold_Offset"));
        Assert.Equal("", Section(run, Hunt + "/Window", 3).Trim());                                         // dug: no pick
        Assert.Contains("<- 1282 ", run.Server);
        Assert.Contains("Label  text=\"坐标(3,2)的勘察结果:\\n\\n       Only sand here.", Section(run, Hunt + "/Record"));
    }

    const string Cells = "LevelScreen/scene/Ditu/SM_zhanyi01_ditu/";
    const string Level = "UI Root/UI_LEVEL/UI_LevelUI/";

    // The replies to the Nth fog opening of a run (from 1): 651 (the air ship 2 s away) and 652 (the fog open) for fogs[N-1].
    public static void FogReplies(string dir, params int[] fogs)
    {
        for (int n = 1; n <= fogs.Length; n++)
        {
            File.WriteAllText(Path.Combine(dir, "0651." + n + ".json"), "[{\"cmd\": -651, \"type\": \"fog.C0651_MapOpenFogStartRespMessage\", " +
                "\"fields\": {\"result\": 1, \"openFogId\": " + fogs[n - 1] + ", \"openLastTime\": 2}}]");
            File.WriteAllText(Path.Combine(dir, "0652." + n + ".json"), "[{\"cmd\": -652, \"type\": \"fog.C0652_MapOpenFogEndRespMessage\", " +
                "\"fields\": {\"result\": 1, \"openRemainTime\": 0, \"openingFogId\": " + fogs[n - 1] + "}}]");
        }
    }

    // A map cell next to the open ones shows its fog plane; a tap on it offers its fog to open (map_world fog 16: 100 gold).
    // OK sends 651; the air ship flies there (651 reply: 2 s left) and on its arrival the "fog opened" pad asks to end it
    // (652 reply: fog 16 open). The cell, with no map building, is gone and the cell behind it (0,2) can open next.
    [Fact]
    public void AFogCellTappedOnTheMapIsOpenedToItsEnd()
    {
        // tapped where a player sees cell 102 (row 1, column 2: (-0.24, 0.30) between the corners, 0.06 apart): the map
        // camera looks 45 degrees down at the map's middle from 0.9 away (60 degree view), so it is at (422, 552) on screen
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + OpenMap +
            "show " + Cells + "2\n" +
            "tap 422 552\nwait 1\nshow " + Level + "OpenFogPad\n" +
            "click " + Level + "OpenFogPad/OK\nwait 0.5\nshow " + Level + "OpenFogResultPad\nwait 3\n" +
            "show " + Level + "OpenFogResultPad\n" +
            "click " + Level + "OpenFogResultPad/OK\nwait 5\n" +
            "show " + Cells + "102\nshow " + Cells + "2\nshow " + Level + "OpenFogResultPad", dir => FogReplies(dir, 16));

        Assert.Contains("no object " + Cells + "2", run.Player);                                 // not yet next to an open cell
        string pad = Section(run, Level + "OpenFogPad");
        Assert.Contains("Value  text=\"100\"", pad);                                          // its cost
        Assert.Contains("C0651_MapOpenFogStartReqMessage {\"fogId\":16}", run.Server);
        Assert.Equal("", Section(run, Level + "OpenFogResultPad", 1).Trim());                  // the ship is on its way...
        Assert.Contains("OK", Section(run, Level + "OpenFogResultPad", 2));                     // ...and has arrived
        Assert.Contains("<- 652 ", run.Server);
        Assert.Contains("no object " + Cells + "102", run.Player);                              // opened
        Assert.Contains("plan(Clone)", Section(run, Cells + "2", 2));                             // the next cell's fog plane
        Assert.Equal("", Section(run, Level + "OpenFogResultPad", 3).Trim());
    }

    // From the start, a fog opened from the map (fog 44, cell (3,4)) ends with the air ship gone, so the full tower 59 is
    // reaped from its pad (659) in the same session; the cells around it get their fog planes (map_world: a fog row for
    // every cell, (3,5) too) and a second fog next to the first (57, (4,4)) opens as well (651/652 replies: the Nth fog).
    [Fact]
    public void AFogOpenedFromTheMapLeavesTheTowerToReapAndTheNextFogToOpen()
    {
        const string Open = "wait 1\nclick " + Level + "OpenFogPad/OK\nwait 3\nclick " + Level + "OpenFogResultPad/OK\nwait 3\n";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + OpenMap +
            "tap " + Cells + "304\n" + Open + "show " + Cells + "AirShip\n" +
            "click " + MapTips + "59\nwait 2\nclick " + Loot + "Bg6/OK\nwait 1\n" +
            "tap " + Cells + "404\n" + Open + "show " + Cells + "404", dir => FogReplies(dir, 44, 57));

        Assert.Equal("", Section(run, Cells + "AirShip").Trim());                               // the ship has left
        Assert.Contains("C0659_MapResReapReqMessage {\"eventId\":59}", run.Server);
        Assert.Contains("C0651_MapOpenFogStartReqMessage {\"fogId\":57}", run.Server);
        Assert.Equal(2, Regex.Matches(run.Server, "<- 652 ").Count);
        Assert.Contains("no object " + Cells + "404", run.Player);                              // opened
        Assert.DoesNotContain("Exception", run.Player);
    }
}
