using System.IO;
using Xunit;

// Arena and PvP jobs, from the main city.
public class PvpTests
{
    const string MainUI = "UI Root/UI_MAIN/UI_MainUI/";
    const string Arena = "UI Root/UI_LEVEL/UI_ArenaUI(Clone)/Panel/CenterOffset/";
    const string Bg2 = Arena + "MainContents/Bg2/";

    // The main city's discovery map, then the arena building's tip on it (map_world building 51).
    const string ToArena = GameRun.ToMainCity +
        "click " + MainUI + "TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_discovery\nwait 3\n" +
        "click UI Root/UI_LEVEL/UI_LevelUI/MapTipContainer/51\nwait 2\n";

    [Fact]
    public void ArenaPanelShowsTheRivalsAndChangingThemBringsNewOnes()
    {
        GameRun.Result run = GameRun.Play(ToArena + "show " + Arena + "MainContents/Bg1\nshow " + Bg2 + "Target1\n" +
            "show " + Bg2 + "LeftTime\nshow " + Bg2 + "Target5\n" +
            "click " + Bg2 + "Change\nwait 1\nshow " + Bg2 + "Target1");

        Assert.Contains("Name  text=\"rival1\"", run.Player);
        Assert.Contains("Score  text=\"9000\"", run.Player);           // the rival's battle score
        Assert.Equal("text=\"5\"", GameRun.Shown(run, "Level"));        // Bg1: my rank
        Assert.Contains("LeftTime  text=\"5\"", run.Player);           // challenges left
        Assert.Contains("Name  text=\"player1\"", run.Player);         // my own place in the row, marked Mine
        Assert.NotNull(GameRun.Shown(run, "Mine"));
        // The Change button asks the server for new rivals (551), and "fresh1" comes from that
        // answer.
        Assert.Contains(" <- 551 ", run.Server);
        Assert.Contains("Name  text=\"fresh1\"", run.Player);
    }

    [Fact]
    public void ArenaRecordsListTheFightsAndPlayLoadsTheVideo()
    {
        GameRun.Result run = GameRun.Play(ToArena + "click " + Bg2 + "Record\nwait 1\nshow " + Arena + "RecordsContents\n" +
            "click " + Arena + "RecordsContents/Contents/Player0/v2002\nwait 3\nshow UI Root/UI_BATTLE");

        Assert.Contains("C0553_ArenaBattleRecordReqMessage {\"eventType\":1}", run.Server);
        Assert.Contains("Name  text=\"rival2\"", run.Player);
        Assert.Contains("Name  text=\"rival3\"", run.Player);
        // The indent of 8 spaces is the nesting depth the show prints, with level as the child of
        // Win or Lose. Carriage returns are dropped so the two-line text matches on any line
        // ending.
        Assert.Contains("Win\n        level  text=\"3\"", run.Player.Replace("\r", ""));    // won: rank +3
        Assert.Contains("Lose\n        level  text=\"1\"", run.Player.Replace("\r", ""));   // lost: rank -1
        Assert.Contains("C0559_ArenaVideoReqMessage {\"videoId\":\"v2002\",\"eventType\":1}", run.Server);
        Assert.NotNull(GameRun.Shown(run, "UI_BattleUI"));                 // the video (559) loads as a record battle
    }

    [Fact]
    public void WorshippingAChampionAddsToItsCount()
    {
        GameRun.Result run = GameRun.Play(ToArena + "click " + Bg2 + "God\nwait 1\nshow " + Bg2 + "Target1\n" +
            "click " + Bg2 + "Target1/Pray/PrayGod\nwait 1\nshow " + Bg2 + "Target1");

        Assert.Contains(" <- 568 ", run.Server);
        Assert.Contains("PrayLevelSprite  sprite=rank_1", run.Player);   // the top three show a rank medal
        Assert.Contains("PrayCount  text=\"7\"", run.Player);
        Assert.Contains("C0569_ArenaWorshipExecReqMessage {\"targetRoleId\":2001}", run.Server);
        Assert.Contains("PrayCount  text=\"8\"", run.Player);
    }

    [Fact]
    public void ArenaScoreRewardsAreCollectedAndShown()
    {
        const string Score = "UI Root/UI_LEVEL/UI_ArenaUI(Clone)/UI_ArenaScoreUI(Clone)";
        GameRun.Result run = GameRun.Play(ToArena + "click " + Bg2 + "Score\nwait 1\nshow " + Score + "\n" +
            "click " + Score + "/Center/Contents/Table/1000/Get\nwait 1\nshow UI Root/UI_GainRewards");

        Assert.Contains(" <- 564 ", run.Server);
        Assert.Equal("text=\"120\"", GameRun.Shown(run, "Score"));       // my score
        Assert.Contains("1050", run.Player);                               // a row per reward, named by its score
        Assert.Contains("1200", run.Player);
        Assert.Contains("C0565_ArenaScoreAwardReqMessage {\"score\":-1}", run.Server);
        Assert.Contains("Count  text=\"500\"", run.Player);                // the gold won, on the rewards screen
    }

    [Fact]
    public void ArenaBattleIsFoughtAndItsResultShown()
    {
        const string Center = "UI Root/UI_BATTLE/UI_BattleUI/Context/Center";
        // The waits give the line-up, the battle scene and the auto battle time to finish. With
        // shorter ones the show would catch the screen mid-battle.
        GameRun.Result run = GameRun.Play(ToArena + "click " + Bg2 + "Target3\nwait 1\nclick " + Bg2 + "TargetLine/Fight\nwait 3\n" +
            "click UI Root/UI_LEVEL/UI_LevelUI/LineUpPanel/HeroHead_AllHero/ScrollPanel/AllHero/990909\nwait 2\n" +
            "click UI Root/UI_LEVEL/UI_LevelUI/LineUpPanel/BottomInfo/FightButton\nwait 5\n" +
            "click UI Root/UI_BATTLE/UI_BattleUI/Context/BottomLeft/Auto\nwait 60\nshow " + Center);

        Assert.Contains("C0554_ArenaBattleStartReqMessage {\"rivalRoleId\":2003,\"lineupItems\":[0,0,0,1,0,0]}", run.Server);
        // the battle loads in the arena scene, is fought to its end and the end goes to the server with its rounds
        Assert.Contains("C0555_ArenaBattleEndReqMessage {\"result\":2,\"sceneId\":\"S_jingjichang01\",\"roundItems\":[{\"attackHeroId\":1,", run.Server);
        Assert.Contains(" -> -555 ", run.Server);
        Assert.NotNull(GameRun.Shown(run, "Win"));                        // won (2): the win screen, with the new rank (555)
        // History Best is 5 and Cur Best is 3: the rank before this fight and the rank it won.
        Assert.Contains("History\n        Best  text=\"5\"\n      Cur\n        Best  text=\"3\"", run.Player.Replace("\r", ""));
        Assert.Contains("Value  text=\"50\"", run.Player);               // the rank's reward
    }

    [Fact]
    public void FightingWhileTheCoolDownRunsOffersToClearItInstead()
    {
        GameRun.Result run = GameRun.Play(ToArena + "click " + Bg2 + "Target3\nwait 1\nclick " + Bg2 + "TargetLine/Fight\nwait 1\n" +
            "show " + Arena + "ResetTimesPad", dir =>
        {
            string panel = Path.Combine(dir, "0550.json");
            // A cooldown of 600000 at the panel's answer makes Fight open the reset pad rather
            // than start a battle. Replace needs the fixture's exact spacing, or the file stays
            // unchanged and the battle starts.
            File.WriteAllText(panel, File.ReadAllText(panel).Replace("\"challengeCd\": 0", "\"challengeCd\": 600000"));
        });

        Assert.Contains("RMB  text=\"10\"", run.Player);                  // the reset pad: clearing costs 10 (arena_config)
        // With the cooldown running, no battle start reaches the server.
        Assert.DoesNotContain("C0554_ArenaBattleStartReqMessage", run.Server);
    }

    [Fact]
    public void BattleReportListShowsEachReportAndATabAsksForItsSource()
    {
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click " + MainUI + "TopLeft/TopOffset/MainUI_zhanbao\nwait 2\nshow UI Root/UI_ZhanBao\n" +
            "click UI Root/UI_ZhanBao/UI_ZhanBao/Tab/2\nwait 1");

        Assert.Contains("C1850_ReportListReqMessage {\"type\":1}", run.Server);
        Assert.Contains("P2Name  text=\"rival2\"", run.Player);     // the first report, won by player1
        Assert.Contains("P2Name  text=\"rival3\"", run.Player);     // a second row made from the first
        Assert.Equal("text=\"Lions\"", GameRun.Shown(run, "P1Guild"));
        Assert.Contains("12", GameRun.Shown(run, "LookTime"));          // times watched
        Assert.Contains("C1850_ReportListReqMessage {\"type\":2}", run.Server);
    }

    const string PvpBest = "UI Root/UI_PVPBEST/UI_PvpBest/";
    const string ToPvpBest = GameRun.ToMainCity + "click " + MainUI + "TopRight/Top/Panel/1000\nwait 2\n";

    // The main city's menu holds just the PvP best entry (menu type 9), so it is the first item.
    static void PvpBestMenu(string dir)
    {
        // This writes the whole 1450 answer, so the menu holds exactly this one item.
        File.WriteAllText(Path.Combine(dir, "1450.json"), "[{\"cmd\": -1450, \"type\": \"menu.C1450_MenuListRespMessage\", " +
            "\"fields\": {\"items\": [{\"menuId\": 9, \"menuName\": \"PvP Best\", \"iconId\": 9, \"status\": 1, \"menuType\": 9}]}}]");
    }

    [Fact]
    public void PvpBestShowsTheBracketAndTakesABetOnAPlayer()
    {
        GameRun.Result run = GameRun.Play(ToPvpBest + "show " + PvpBest + "MainContents/Left\n" +
            "click " + PvpBest + "MainContents/Left/Left1/BG\nwait 1\nshow " + PvpBest + "Info\n" +
            "click " + PvpBest + "Info/QianSan\nwait 1\nshow " + PvpBest + "Info", PvpBestMenu);

        Assert.Contains(" <- 1650 ", run.Server);
        Assert.Contains("Label  text=\"player1\"", run.Player);        // node 0: rival1 against me
        Assert.Contains("Label  text=\"rival3\"", run.Player);
        Assert.Contains("C1651_PvpGroupBetPanelReqMessage {\"playId\":\"p3\",\"matchType\":1,\"roleId\":2001}", run.Server);
        Assert.Contains("Money  text=\"x100\"", run.Player);           // the two bets and their stakes
        Assert.Contains("Label  text=\"Wins it all\"", run.Player);
        Assert.Contains("C1652_PvpGroupBetReqMessage {\"playId\":\"p3\",\"matchType\":1,\"roleId\":2001,\"betType\":1}", run.Server);
        Assert.Contains("QianSan  sprite=campaign_btn_gray", run.Player);  // bet taken: both greyed, this one marked
        Assert.NotNull(GameRun.Shown(run, "yiya"));
    }

    [Fact]
    public void BettingWhileTheMatchIsOpenIsRefused()
    {
        GameRun.Result run = GameRun.Play(ToPvpBest + "click " + PvpBest + "MainContents/Left/Left1/BG\nwait 1\n" +
            "click " + PvpBest + "Info/QianSan\nwait 1\nshow " + PvpBest + "Info", dir =>
        {
            PvpBestMenu(dir);
            string panel = Path.Combine(dir, "1650.json");
            // openStatus goes from 2 to 1: the match is open, so the bet is refused and 1652 is
            // never sent.
            File.WriteAllText(panel, File.ReadAllText(panel).Replace("\"openStatus\": 2", "\"openStatus\": 1"));
        });

        Assert.Contains("C1651_PvpGroupBetPanelReqMessage", run.Server);
        Assert.DoesNotContain("C1652_PvpGroupBetReqMessage", run.Server);
        // The button keeps its yellow sprite and no bet mark appears.
        Assert.Contains("QianSan  sprite=buttonYellow", run.Player);
        Assert.Null(GameRun.Shown(run, "yiya"));
    }

    const string ToPvp1v1 = GameRun.ToMainCity +
        "click " + MainUI + "TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_discovery\nwait 3\n" +
        "click UI Root/UI_LEVEL/UI_LevelUI/MapTipContainer/52\nwait 2\n";
    const string Pvp = "UI Root/UI_LEVEL/UI_PvPUI(Clone)/Panel/CenterOffset/";
    // a matched PvP battle: auto play, then its result screen
    const string PvpFightToItsEnd = "wait 8\nclick UI Root/UI_BATTLE/UI_BattleUI/Context/BottomLeft/Auto\nwait 25\n" +
        "show UI Root/UI_BATTLE/UI_BattleUI/Context/Center";

    [Fact]
    public void Pvp1v1PanelThenFightMatchesARivalOverTheSocketAndTheBattleIsFoughtToItsEnd()
    {
        GameRun.Result run = GameRun.Play(ToPvp1v1 + "show " + Pvp + "MainContents/Bg2\n" +
            "click " + Pvp + "MainContents/Bg2/Fight\n" + PvpFightToItsEnd);

        Assert.Contains(" <- 1250 ", run.Server);
        Assert.Contains("Txt  text=\"1200/1500\"", run.Player);      // season score of its level's maximum
        Assert.Contains("Label2  text=\"champ1\"", run.Player);        // the top three
        Assert.Contains("Label  text=\"Gold\"", run.Player);           // the next level's flag
        // The PvP socket is connected (5) before the apply (1252) is sent over it.
        Assert.Contains("tcp <- 5 user_login.C0005_SocketConnReqMessage", run.Server);     // to the PvP socket first
        Assert.Contains("tcp <- 1252 pvp_1v1.C1252_Pvp1v1ApplyReqMessage {\"type\":1}", run.Server);
        Assert.Contains("tcp -> -1254 ", run.Server);                     // matched: the battle loads
        // the rival's connection drops (1259): the game plays its side, sends the end and shows the server's result
        Assert.Contains("tcp <- 1253 pvp_1v1.C1253_Pvp1v1ResultReqMessage", run.Server);
        Assert.NotNull(GameRun.Shown(run, "Win"));
        Assert.Equal("text=\"20\"", GameRun.Shown(run, "ExpValue"));     // the season score won
        Assert.Equal("text=\"15\"", GameRun.Shown(run, "MoneyTxt"));     // and the honour
    }

    [Fact]
    public void Pvp1v1RecordsListTheFightsAndAVideoPlaysToItsEnd()
    {
        GameRun.Result run = GameRun.Play(ToPvp1v1 + "click " + Pvp + "MainContents/Bg1/Record\nwait 1\nshow " + Pvp + "RecordsContents\n" +
            "click " + Pvp + "RecordsContents/Contents/Player0/v2002\nwait 30\nshow UI Root/UI_BATTLE/UI_BattleUI/Context", dir =>
        {
            string records = Path.Combine(dir, "0553.json");    // the 1v1 records (event 2)
            // The same records fixture serves the 1v1 list once its eventType is 2, and the game
            // asks with eventType 2.
            File.WriteAllText(records, File.ReadAllText(records).Replace("\"eventType\": 1", "\"eventType\": 2"));
        });

        Assert.Contains("C0553_ArenaBattleRecordReqMessage {\"eventType\":2}", run.Server);
        Assert.Contains("Name  text=\"rival2\"", run.Player);
        Assert.Contains("C0559_ArenaVideoReqMessage {\"videoId\":\"v2002\",\"eventType\":2}", run.Server);
        Assert.Contains("Lvl  text=\"25\"", run.Player);                 // the video's two sides on the battle screen
        Assert.NotNull(GameRun.Shown(run, "End"));          // the video is played to its last round: the end screen
        Assert.NotNull(GameRun.Shown(run, "Finish"));
        // Only exceptions after the record click count. If "v2002" never appears, IndexOf gives -1
        // and Substring throws, so the test fails there.
        Assert.DoesNotContain("Exception", run.Player.Substring(run.Player.IndexOf("v2002")));
    }

    [Fact]
    public void WarGulchPanelThenSigningUpWaitsForTheMissingPlayers()
    {
        const string Gulch = "UI Root/UI_LEVEL/UI_PvPBattleUI(Clone)/Panel/CenterOffset/MainContents/";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click " + MainUI + "TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_discovery\nwait 3\n" +
            "click UI Root/UI_LEVEL/UI_LevelUI/MapTipContainer/53\nwait 2\nshow " + Gulch + "Bg2\n" +
            "click " + Gulch + "Bg2/Fight\nwait 5\nshow " + Gulch + "Finding");

        Assert.Contains(" <- 1400 ", run.Server);
        Assert.Contains("ScoreShow  text=\"40/200\"", run.Player);    // today's merit of its maximum
        Assert.Contains("weekScore  text=\"300/5000\"", run.Player);  // honour
        Assert.Contains("Label  text=\"12:00-14:00, 19:00-21:00\"", run.Player);
        Assert.Contains("tcp <- 1402 wargulch.C1402_WarGulchApplyReqMessage {\"type\":1}", run.Server);
        Assert.Equal("text=\"3\"", GameRun.Shown(run, "Waiting2"));      // players still missing (1403)
        Assert.NotNull(GameRun.Shown(run, "Cancel"));                      // matching: it can be cancelled
    }

    [Fact]
    public void WarGulchMatchLoadsItsMapWithThePlayersAndTheWarsClockThenEndsOnItsResult()
    {
        const string Gulch = "UI Root/UI_LEVEL/UI_PvPBattleUI(Clone)/Panel/CenterOffset/MainContents/";
        const string Result = "UI Root/UI_BATLEMAP/UI_MapBattleUI/Context/Center/Result";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click " + MainUI + "TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_discovery\nwait 3\n" +
            "click UI Root/UI_LEVEL/UI_LevelUI/MapTipContainer/53\nwait 2\nclick " + Gulch + "Bg2/Fight\nwait 10\n" +
            "show Battlemap\nshow UI Root/UI_BATLEMAP\nwait 60\nshow " + Result + "\n" +
            "click " + Result + "/Continue\nwait 5\nshow UI Root/UI_BATLEMAP", dir =>
        {
            string apply = Path.Combine(dir, "1402.json");    // the missing players are found at once: the war's map (1358)
            // TrimEnd drops the trailing whitespace and the array's closing bracket. The scene
            // switch is then added after the frames the answer already holds, so it arrives last.
            File.WriteAllText(apply, File.ReadAllText(apply).TrimEnd().TrimEnd(']') +
                ", {\"cmd\": -1358, \"type\": \"scene.C1358_SceneSwitchNotifyMessage\", \"fields\": {\"sceneId\": 1}}]");
            string heart = Path.Combine(dir, "0001.json");    // the war's time is over: its end (1412) rides on the next heartbeat
            // The end frame is added to every heartbeat answer, so the war ends at the first
            // heartbeat after the map is entered.
            File.WriteAllText(heart, File.ReadAllText(heart).TrimEnd().TrimEnd(']') + ", {\"cmd\": -1412, \"type\": " +
                "\"wargulch.C1412_WarGulchWarEndRespMessage\", \"fields\": {\"warResult\": 2, \"killNum\": 3, \"merit\": 120}}]");
        });

        Assert.Contains("tcp <- 1350 ", run.Server);                       // the map (scene_config 1) loaded: enter it
        // The show prints each unit as a child named by its role id, two spaces in: 1 for me and
        // 2008 for the rival.
        Assert.Contains("Battlemap\n  1\n", run.Player.Replace("\r", ""));   // me and the rival (1350) on the map
        Assert.Contains("\n  2008\n", run.Player.Replace("\r", ""));
        // The 600 s clock counts down from 10:00. The prefix accepts any reading from 09:50 to
        // 09:59, so it does not depend on the exact second of the show.
        Assert.StartsWith("text=\"09:5", GameRun.Shown(run, "FightTime"));   // the war's clock (1404: 600 s)
        Assert.Equal("sprite=t1", GameRun.Shown(run, "Res1"));            // me on the mini map
        Assert.Contains(Result + "\n  Result\n    Win\n", run.Player.Replace("\r", ""));   // the war's end (1412): won
        Assert.Equal("text=\"3\"", GameRun.Shown(run, "KillNum"));
        Assert.Equal("text=\"120\"", GameRun.Shown(run, "gongxunCount"));   // merit
        Assert.Contains("no object UI Root/UI_BATLEMAP", run.Player);     // continue: the war's map is left
    }

    [Fact]
    public void ResourceLootMineShowsItsDefenceTeamAndOpensTheLineUpToChangeIt()
    {
        const string Loot = "UI Root/UI_LEVEL/UI_ResLootUI(Clone)/Panel/CenterOffset/MainContents/Bg1/";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click " + MainUI + "TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_discovery\nwait 3\n" +
            "click UI Root/UI_LEVEL/UI_LevelUI/MapTipContainer/54\nwait 2\nshow " + Loot + "\n" +
            "click " + Loot + "Mine/Change\nwait 3\nshow UI Root/UI_LEVEL/UI_LevelUI/LineUpPanel/FightScore");

        Assert.Contains("Head1  sprite=101", run.Player);                 // the mine's defenders (687): hero 2101, its icon 101
        // The Chinese prefix is matched exactly as the game writes it, and only the number after
        // it is compared.
        string power = GameRun.Shown(run, "Score");                        // "text=\"战斗力:4953\"": their fighting power
        Assert.StartsWith("text=\"战斗力:", power);
        power = power.Substring("text=\"战斗力:".Length).TrimEnd('"');
        // The power is checked as positive rather than as an exact value, so hero stats may
        // change. The line-up must still show the same number.
        Assert.True(int.Parse(power) > 0);
        // The line-up opened by Change must show the same team's power as the mine panel.
        Assert.Contains("LineUpPanel/FightScore  text=\"" + power + "\"", run.Player);   // the line-up to change them, same team
    }

    [Fact]
    public void ResourceLootRevengeFromTheMapsRecordsIsFoughtToItsEnd()
    {
        const string Level = "UI Root/UI_LEVEL/UI_LevelUI/";
        const string Loot = "UI Root/UI_LEVEL/UI_ResLootUI(Clone)/Panel/CenterOffset/MainContents";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click " + MainUI + "TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_discovery\nwait 3\n" +
            "click " + Level + "MapTipContainer/54\nwait 2\nclick " + Loot + "/Bg1/Mine/Change\nwait 3\n" +
            "click " + Level + "LineUpPanel/CloseButton\nwait 4\nclick " + Loot + "\nwait 2\n" +     // back on the map: its menu
            "click " + Level + "MapSelectPanel/ZhanBaoBtn\nwait 2\nshow " + Level + "RecordsContents\n" +
            "click " + Level + "RecordsContents/Contents/Table/98234675199999/Revenge\nwait 1\n" +
            "click UIRoot3/UI_ConfirmationUI(Clone)/TypePanel1/OK\nwait 3\n" +
            "click " + Level + "LineUpPanel/HeroHead_AllHero/ScrollPanel/AllHero/990909\nwait 2\n" +
            "click " + Level + "LineUpPanel/BottomInfo/FightButton\nwait 5\nshow UI Root/UI_BATTLE\n" +
            "click UI Root/UI_BATTLE/UI_BattleUI/Context/BottomLeft/Auto\nwait 30");

        Assert.Contains(" <- 686 ", run.Server);
        Assert.Contains("Name  text=\"robber1\"", run.Player);             // lost to robber1: revenge offered, free
        Assert.NotNull(GameRun.Shown(run, "Free"));
        // The revenge goes out with the lineup chosen in the line-up panel and robber1's role id.
        Assert.Contains("C0683_ResLootRevengeStartReqMessage {\"lineup\":[0,0,0,1,0,0],\"rivalId\":2005}", run.Server);
        // the revenge loads in the other city's scene and its end goes to the server
        Assert.Contains("\"sceneId\":\"S_chengshi01\"}", run.Server);
        Assert.Contains(" -> -684 ", run.Server);
        Assert.NotNull(GameRun.Shown(run, "UI_BattleUI"));
    }

    const string Chat = "UI Root/UI_CHAT/UI_ChatUI/ChatWindow/";
    const string ToInvites = GameRun.ToMainCity + "click " + MainUI + "BottomLeft/BottomOffset/MainUI_Chat\nwait 2\n" +
        "click " + Chat + "BattleInviteChatButton/Label\nwait 2\n";

    [Fact]
    public void InvitingToABattleWithAStakePostsTheInviteInTheChannel()
    {
        GameRun.Result run = GameRun.Play(ToInvites + "click " + Chat + "BattleInviteChatButton/Invite\nwait 1\n" +
            "click " + Chat + "BattleInviteUI/Window/Money1\nclick " + Chat + "BattleInviteUI/Window/Fight\nwait 5\n" +
            "show " + Chat + "BattleInviteChatUser/ChatUserPanel/t1");

        Assert.Contains(" <- 1876 ", run.Server);                                   // the stakes (0, 100, 500)
        Assert.Contains("tcp <- 5 user_login.C0005_SocketConnReqMessage", run.Server);
        Assert.Contains("tcp <- 1870 pvp_invite.C1870_PvpInviteReqMessage {\"apply\":1,", run.Server);
        // The stake chosen is the second one of the three (Money1), 100, and it also shows as x100
        // in the list.
        Assert.Contains("\"money\":100}", run.Server);                               // the second stake chosen
        Assert.Contains("BetValue  text=\"x100\"", run.Player);                    // my invite (token t1) in the list
        // My own invite gets the blue button, which cancels it. A friend's invite gets the yellow
        // button, which accepts it.
        Assert.Contains("Btn  sprite=BuleButton", run.Player);                      // mine: the button cancels it
    }

    [Fact]
    public void AcceptingAFriendsInviteStartsTheBattleAndItIsFoughtToItsEnd()
    {
        GameRun.Result run = GameRun.Play(ToInvites + "show " + Chat + "BattleInviteChatUser\n" +
            "click " + Chat + "BattleInviteChatUser/ChatUserPanel/t2007/Btn\n" + PvpFightToItsEnd);

        Assert.Contains("Dialog  text=\"Fight me!\"", run.Player);                   // friend2's invite (1871)
        Assert.Contains("Btn  sprite=buttonYellow", run.Player);
        // Accepting sends back the token, role id and ext from the friend's 1871 notice.
        Assert.Contains("tcp <- 1872 pvp_invite.C1872_PvpInviteAcceptReqMessage {\"token\":\"t2007\",\"roleId\":2007,\"ext\":\"e1\"}", run.Server);
        Assert.Contains("tcp -> -1254 ", run.Server);
        Assert.Contains("tcp <- 1253 pvp_1v1.C1253_Pvp1v1ResultReqMessage", run.Server);  // fought to its end
        Assert.NotNull(GameRun.Shown(run, "Win"));
    }

    const string ToRobot = GameRun.ToMainCity + "click " + MainUI + "TopRight/LeftOffset/MainUI_wood_Offset\nwait 2\n" +
        "show UI Root/UI_FaMuRobot(Clone)\n";

    [Fact]
    public void HiringALumberRobotShowsItsTermsThenConfirms()
    {
        GameRun.Result run = GameRun.Play(ToRobot + "click UI Root/UI_FaMuRobot(Clone)/EmolpoyeeButton\nwait 2\nshow UIRoot3");

        Assert.Equal("text=\"1\"", GameRun.Shown(run, "Count"));         // hires left today (142 at login)
        Assert.StartsWith("text=\"20", GameRun.Shown(run, "Cost"));        // the day's first hire (lumber_config)
        // 2400 is 100 an hour times 24 hours at level 10.
        Assert.Equal("text=\"2400\"", GameRun.Shown(run, "Value"));       // level 10: 100 an hour for 24 hours
        Assert.Contains(" <- 140 ", run.Server);
        Assert.NotNull(GameRun.Shown(run, "UI_ConfirmationUI(Clone)"));    // hired: the game says so
    }

    // No hires left today (canHireNum 0 at login) and no VIP level hires more (vip_config): the game says the day's limit
    // is reached and asks nothing of the server.
    [Fact]
    public void HiringWithNoHiresLeftIsRefused()
    {
        GameRun.Result run = GameRun.Play(ToRobot + "click UI Root/UI_FaMuRobot(Clone)/EmolpoyeeButton\nwait 0.5\nshow UIRoot4", dir =>
        {
            string login = Path.Combine(dir, "0101.json");
            // canHireNum 0 at login shows Count 0 and makes the click refuse without sending 140.
            File.WriteAllText(login, File.ReadAllText(login).Replace("\"canHireNum\": 1", "\"canHireNum\": 0"));
        });

        Assert.Equal("text=\"0\"", GameRun.Shown(run, "Count"));
        Assert.Equal("text=\"今日次数已达上限\"", GameRun.Shown(run, "UI_PopMsgUI(Clone)"));
        Assert.DoesNotContain(" <- 140 ", run.Server);
    }

    [Fact]
    public void PvpBestGroupMatchEntersOverTheSocketAndTheBattleIsFoughtToItsEnd()
    {
        GameRun.Result run = GameRun.Play(ToPvpBest + "show " + PvpBest + "MainContents/kaiSai\n" +
            "click " + PvpBest + "MainContents/kaiSai/Enter\n" + PvpFightToItsEnd, dir =>
        {
            PvpBestMenu(dir);
            string panel = Path.Combine(dir, "1650.json");    // the match is open and I am in the bracket, ready
            // Both replacements are needed. openStatus 1 opens the match and roleStatus 1 makes me
            // ready, which lights the enter button.
            File.WriteAllText(panel, File.ReadAllText(panel).Replace("\"openStatus\": 2", "\"openStatus\": 1")
                .Replace("\"roleStatus\": 0", "\"roleStatus\": 1"));
        });

        Assert.Contains("Enter  sprite=Campaign_Fight_Bg", run.Player);             // ready: the enter button lit
        Assert.Contains("tcp <- 5 user_login.C0005_SocketConnReqMessage", run.Server);
        Assert.Contains("tcp <- 1653 pvp_group.C1653_PvpGroupEnterMatchReqMessage {\"matchType\":1,\"applyType\":1}", run.Server);
        Assert.Contains("tcp -> -1254 ", run.Server);
        Assert.Contains("tcp <- 1253 pvp_1v1.C1253_Pvp1v1ResultReqMessage", run.Server);  // fought to its end
        Assert.NotNull(GameRun.Shown(run, "Win"));
    }

    // A kill on the war's map (1423): the winner's bar in my camp's colour, the loser's in the other's.
    [Fact]
    public void WarGulchKillNoticeShowsTheWinnerAndTheLoserEachWithTheirCampsBar()
    {
        const string Gulch = "UI Root/UI_LEVEL/UI_PvPBattleUI(Clone)/Panel/CenterOffset/MainContents/";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click " + MainUI + "TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_discovery\nwait 3\n" +
            "click UI Root/UI_LEVEL/UI_LevelUI/MapTipContainer/53\nwait 2\nclick " + Gulch + "Bg2/Fight\nwait 10\n" +
            "show UI Root/UI_BATLEMAP/UI_MapBattleUI/Context/TopCenter/Msg/Kill", dir =>
        {
            string apply = Path.Combine(dir, "1402.json");
            // The same added scene switch as in the war's end test, so the map loads right after
            // the apply.
            File.WriteAllText(apply, File.ReadAllText(apply).TrimEnd().TrimEnd(']') +
                ", {\"cmd\": -1358, \"type\": \"scene.C1358_SceneSwitchNotifyMessage\", \"fields\": {\"sceneId\": 1}}]");
            string enter = Path.Combine(dir, "1350.json");    // the map entered (1350, 1404), then a kill on it
            // The kill notice comes after the enter answer's own frames, so it reaches a map that
            // is already loaded.
            File.WriteAllText(enter, File.ReadAllText(enter).TrimEnd().TrimEnd(']') + ", {\"cmd\": -1423, \"type\": " +
                "\"wargulch.C1423_WarGulchKillNoticeRespMessage\", \"fields\": {\"winner\": {\"icon\": 101, \"campType\": 1, " +
                "\"roleName\": \"player1\"}, \"loser\": {\"icon\": 102, \"campType\": 2, \"roleName\": \"raider1\"}}}]");
        });

        // Carriage returns are dropped so the head and bar pairs below match across lines.
        string kill = run.Player.Replace("\r", "");
        Assert.Contains("KillStr  text=\"player1击杀了raider1\"", kill);
        // Bar1 is the bar under each head's own parent. campType 1 is my camp, shown Blue, and the
        // other camp is shown redBg.
        Assert.Contains("Head1  sprite=101\n    Bar1  sprite=Blue\n", kill);     // the winner, of my camp (1)
        Assert.Contains("Head2  sprite=102\n    Bar1  sprite=redBg\n", kill);    // the loser, of the other
    }
}
