using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Xunit;

// The start, from GameProxy to the main city.
public class StartTests
{
    [Fact]
    public void LaunchLoginAndEnterShowsTheRoleOnTheHeadBar()
    {
        // The notice is shown after a 5 s wait, before the script goes on to the main city. The
        // head bar's two halves are shown last, so the name, level, gold and stamina labels are in
        // the output.
        GameRun.Result run = GameRun.Play("wait 5\nshow UI Root/UI_NOTICE\n" + GameRun.ToMainCity +
            "show UI Root/UI_MAIN/UI_MainUI/TopLeft/TopOffset\nshow UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset");

        Assert.Contains("all  time:", run.Player);                     // DataLoadManager: every config table loaded
        Assert.Contains("gateway <- 6001 {\"commandId\":6001,\"passportId\":\"player1\"", run.Server);   // the platform's account logs in
        Assert.Contains("C0101_UserLoginReqMessage", run.Server);      // entered with the role
        Assert.Equal("text=\"player1\"", GameRun.Shown(run, "MainUI_Name"));
        Assert.Equal("text=\"10\"", GameRun.Shown(run, "MainUI_Level"));
        Assert.Contains("Label  text=\"10000\"", run.Player);          // gold from the 101 reply
        Assert.Contains("Label  text=\"100/80\"", run.Player);         // stamina / the level's maximum (role_levelup)
    }

    [Fact]
    public void EnteringAClosedServerIsRefusedByTheLoginCode()
    {
        // String.Replace rewrites every "wait 10\n" of the script. Each gets a show of UIRoot4 0.2
        // s in, which puts the pop-up that Shown reads below into the output.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity.Replace("wait 10\n", "wait 0.2\nshow UIRoot4\nwait 10\n") +
            "show UI Root/UI_MAIN", dir =>
        {
            string list = Path.Combine(dir, "gateway/6001.json");
            // openFlag 0 marks the only listed server closed. The entry must stop before the
            // role's login is sent.
            File.WriteAllText(list, File.ReadAllText(list).Replace("\"openFlag\": 1", "\"openFlag\": 0"));
        });

        Assert.Equal("text=\"服务器未开启,请稍后重试！\"", GameRun.Shown(run, "UI_PopMsgUI(Clone)"));   // EntryUI: the server is not open
        Assert.DoesNotContain("C0101_UserLoginReqMessage", run.Server);
        Assert.Contains("no object UI Root/UI_MAIN", run.Player);
    }

    [Fact]
    public void EveryAreaOfTheGatewaysListIsShownAndAServerOfTheLastIsChosen()
    {
        const string Server = "UI Root/UI_SERVER/UI_ServerUI/";
        // The entry script's first area and server are swapped for area 1 and list item 2. The
        // assertions expect this to enter West 2 (serverId 4). The server screen's two shows go
        // before the entry click, while that screen is still open.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity.Replace("SubPanelList/0", "SubPanelList/2").Replace("SubPanelArea/0", "SubPanelArea/1")
            .Replace("click UI Root/UI_ENTRY/UI_EntryUI/EntryButton", "show " + Server + "LeftServer/PanelList/SubPanelList\nshow " + Server +
            "MainServer\nclick UI Root/UI_ENTRY/UI_EntryUI/EntryButton") + "show UI Root/UI_MAIN/UI_MainUI/TopLeft/TopOffset", dir =>
        {
            string list = Path.Combine(dir, "gateway/6001.json");
            string local = "{\"serverId\": 1, \"serverName\": \"Local 1\", \"openFlag\": 1, \"ip\": \"127.0.0.1\", \"port\": $GAME_PORT}";
            // This closes the Local area's server list after its one server and opens East and
            // West. The file's own "]}" after that server then closes West's list, so this relies
            // on Local 1 being the last server of its area. The result reads "…Local 1…]}, {East:
            // [East 1]}, {West: [West 1, West 2]}". West 1 gets openFlag 3, which the assertions
            // below expect to show as the Crowded state.
            File.WriteAllText(list, File.ReadAllText(list).Replace(local, local + "]}, {\"areaName\": \"East\", \"serverList\": [" +
                local.Replace("1, \"serverName\": \"Local 1", "2, \"serverName\": \"East 1") + "]}, {\"areaName\": \"West\", \"serverList\": [" +
                local.Replace("1, \"serverName\": \"Local 1", "3, \"serverName\": \"West 1").Replace("\"openFlag\": 1", "\"openFlag\": 3") + ", " +
                local.Replace("1, \"serverName\": \"Local 1", "4, \"serverName\": \"West 2")));
        });

        string areas = ShowAnswer(run, 0);
        Assert.Contains("Name  text=\"Local\"", areas);
        Assert.Contains("Name  text=\"East\"", areas);
        Assert.Contains("Name  text=\"West\"", areas);
        string servers = ShowAnswer(run, 1);                                                // the chosen area's servers
        Assert.Contains("NameLabel  text=\"West 1\"", servers);
        Assert.Contains("StateBg  sprite=Crowded", servers);
        Assert.Contains("NameLabel  text=\"West 2\"", servers);
        Assert.Contains("\"serverId\":\"4\"", run.Server);                                    // entered West 2
        Assert.Equal("text=\"player1\"", GameRun.Shown(run, "MainUI_Name"));
    }

    [Fact]
    public void TheCityStaysUnderTheScreensOpenedOverIt()
    {
        // the building list opened and closed (UIManager's stack: the city alone), then a building's level-up icon: the
        // panel opens inside UI_CITY, which stays shown with the city scene
        const string Signs = "UI Root/UI_CITY/UI_BUILD_PANEL/UI_BuildFunctionPanel/UI_BuildScreenUI(Clone)/Function/";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + "click UI Root/UI_MAIN/UI_MainUI/TopLeft/BottomOffset/MainUI_build\nwait 2\n" +
            "click UI Root/UI_CITY/UI_BUILDING/UI_BuildingPanelUI/PanelClose/Mark\nwait 1\nclick " + Signs + "91/Icon\nwait 1\n" +
            "show UI Root/UI_CITY\nshow City");

        Assert.Contains("UI_BuildLevelUp", ShowAnswer(run, 0));
        Assert.Contains("\n  minju\n", ShowAnswer(run, 1));
    }

    [Fact]
    public void LoggingOutAndInWithAnotherRoleShowsThatRoleOnTheHeadBar()
    {
        // the second login (0101.2.json) answers with another role: level 20, its own gold and stamina
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopLeft/TopOffset\nwait 1\n" +
            "click UI Root/UI_CITY/UI_HEADUI/UI_HeadUI/HeadUIOffset/ExitButton\nwait 1\n" +
            "click UI Root/UI_CITY/UI_HEADUI/UI_HeadUI/ExitPanel/ExitWindow/AffirmButton\nwait 3\n" +
            "click UI Root/UI_LOGIN/UI_LoginUI/Platform/LoginButton\n" +
            GameRun.ToMainCity +
            "show UI Root/UI_MAIN/UI_MainUI/TopLeft/TopOffset\nshow UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset", dir =>
        {
            string login = File.ReadAllText(Path.Combine(dir, "0101.json"));
            // A second reply file for the second login: another roleId and name. Attribute 8
            // (level) becomes 20, 5 (gold) 777 and 23 (stamina) 55. Every Replace must find its
            // text in 0101.json, or the second role silently keeps player1's values.
            File.WriteAllText(Path.Combine(dir, "0101.2.json"), login.Replace("\"roleId\": 1,", "\"roleId\": 2,")
                .Replace("\"player1\"", "\"Sylvanas\"").Replace("{\"attriType\": 8, \"attriValue\": 10}", "{\"attriType\": 8, \"attriValue\": 20}")
                .Replace("{\"attriType\": 5, \"attriValue\": 10000}", "{\"attriType\": 5, \"attriValue\": 777}")
                .Replace("{\"attriType\": 23, \"attriValue\": 100}", "{\"attriType\": 23, \"attriValue\": 55}"));
        });

        Assert.Contains("<- 102 ", run.Server);                                         // the logout
        // Exactly two logins, one per entry into the city.
        Assert.Equal(2, Regex.Matches(run.Server, "C0101_UserLoginReqMessage").Count);
        Assert.Equal("text=\"Sylvanas\"", GameRun.Shown(run, "MainUI_Name"));
        Assert.Equal("text=\"20\"", GameRun.Shown(run, "MainUI_Level"));
        Assert.Contains("Label  text=\"777\"", run.Player);
        Assert.Contains("Label  text=\"55/100\"", run.Player);                           // stamina / level 20's maximum
        Assert.Equal(2, Regex.Matches(run.Server, "<- 1300 ").Count);     // the new role's data is asked again
        Assert.Equal(2, Regex.Matches(run.Server, "<- 120 ").Count);
    }

    const string Campaign = "UI Root/UI_LEVEL/UI_CampaignUI(Clone)/Panel";
    const string LineUp = "UI Root/UI_LEVEL/UI_LevelUI/LineUpPanel";

    // from the main screen's Battle: the campaign's level at map place N attacked with Arthas (the 250 reply's 990909)
    static string CampaignFight(int place)
    {
        // From the main screen: the campaign, the level at map place N, its Attack, hero 990909
        // onto the line-up, then Fight. The waits cover each screen's opening.
        return "click UI Root/UI_MAIN/UI_MainUI/TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_battle\nwait 3\n" +
            "click " + Campaign + "/Center/Map/" + place + "\nwait 1\nclick " + Campaign + "/Detail/Child/Attack\nwait 3\n" +
            "click " + LineUp + "/HeroHead_AllHero/ScrollPanel/AllHero/990909\nwait 2\nclick " + LineUp + "/BottomInfo/FightButton\nwait 5\n";
    }

    [Fact]
    public void ARolePastTheSecondLevelReachesTheMainCityAndWinsABattle()
    {
        // 10001 and 10002 cleared, 10003 once with 1 star: the role's last level is 10003, whose city level the home scene holds
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + "show UI Root/UI_LOADING\n" +
            CampaignFight(2) +
            "click UI Root/UI_BATTLE/UI_BattleUI/Context/BottomLeft/Auto\nwait 60\nshow UI Root/UI_BATTLE/UI_BattleUI/Context/Center", dir =>
        {
            string login = Path.Combine(dir, "0101.json");
            // Battles 10002 and 10003 are added right after 10001, so 10003 becomes the role's
            // last level.
            File.WriteAllText(login, File.ReadAllText(login).Replace("{\"battleId\": 10001, \"star\": 3, \"curChallengeNum\": 0}",
                "{\"battleId\": 10001, \"star\": 3, \"curChallengeNum\": 0}, {\"battleId\": 10002, \"star\": 3, \"curChallengeNum\": 0}, " +
                "{\"battleId\": 10003, \"star\": 1, \"curChallengeNum\": 0}"));
        });

        // An empty print means UI_LOADING is inactive by then.
        Assert.Equal("", ShowAnswer(run, 0).Trim());                                     // the loading ended (not held at 90%)
        Assert.Contains("C0350_BattleStartReqMessage {\"dareItem\":{\"battleId\":10002", run.Server);
        Assert.Contains("C0351_BattleEndReqMessage {\"battleId\":10002,\"result\":2", run.Server);
        // The tip manager's call never appears in the player's output.
        Assert.DoesNotContain("BattleMsgManager.AddTip", run.Player);                    // the hits' tips are shown
        Assert.Contains("Star  sprite=BigStar", run.Player);
    }

    [Fact]
    public void AnAccountTheGatewayRefusesIsToldWhyAndGoesNoFurther()
    {
        // A gateway answer with status "0" and a reason instead of the area list. The script never
        // goes past the login screen. UIRoot3 is shown to print the message box.
        GameRun.Result run = GameRun.Play("wait 5\nshow UIRoot3\nshow UI Root/UI_NOTICE", dir =>
            File.WriteAllText(Path.Combine(dir, "gateway/6001.json"), "{\"status\": \"0\", \"info\": \"Wrong account or password\"}"));

        Assert.Equal("text=\"Wrong account or password\"", GameRun.Shown(run, "Contents"));   // LoginUIData: the gateway's reason
        Assert.DoesNotContain("gateway <- 6101", run.Server);                                   // no notice, no server list
        Assert.Contains("no object UI Root/UI_NOTICE", run.Player);
    }

    // What the Nth "show" of the script printed (0 = the first), up to the next command: nothing if the object is inactive.
    static string ShowAnswer(GameRun.Result run, int n)
    {
        // Part 0 is everything printed before the first show, so the Nth show's output is parts[n
        // + 1]. Asking for a show the script did not run throws IndexOutOfRangeException rather
        // than returning "".
        string[] parts = run.Player.Split(new[] { "\n> show" }, System.StringSplitOptions.None);
        // The part's first line is the rest of the command, its path. With no newline the show
        // printed nothing and was the last thing in the output.
        int line = parts[n + 1].IndexOf('\n');
        string answer = line < 0 ? "" : parts[n + 1].Substring(line + 1);   // less the command's own line
        // Prefixing a newline lets a command on the answer's very first line be found as well. The
        // index found in the prefixed text equals the end of the line before that command plus
        // one, so the answer keeps its last newline. For example, "A\n> click" gives 2 and so
        // "A\n". An inactive object prints nothing, and "> " at index 0 gives "".
        int next = ("\n" + answer).IndexOf("\n> ");   // the next command's line
        return next < 0 ? answer : answer.Substring(0, next);
    }

    [Fact]
    public void PushesComeWithTheHeartbeatAndErrorsAndLostConnectionsAreShown()
    {
        // the rank list is refused (error reply); 60 s later the idle game's heartbeat brings what the server pushes
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopLeft/BottomOffset/MainUI_rank\nwait 1\nwait 59.5\nshow", dir =>
        {
            // Reply files are named by command id padded to four digits, as 0101 and 0001 are. A
            // single C0002 error reply refuses the rank request.
            File.WriteAllText(Path.Combine(dir, "1100.json"),
                "[{\"cmd\": -2, \"type\": \"common.C0002_ErrorRespMessage\", \"fields\": {\"info\": \"The rankings are being counted\"}}]");
            // The heartbeat's reply file gets its own cmd -1 entry first and the pushes after it.
            // Each push carries its message type, and the fields asserted below.
            File.WriteAllText(Path.Combine(dir, "0001.json"), "[{\"cmd\": -1}," +
                "{\"cmd\": -1438, \"type\": \"operate_active.C1438_NoticeRespMessage\", \"fields\": {\"item\": {\"activeDesc\": \"Double gold this weekend\"}}}," +
                "{\"cmd\": -461, \"type\": \"broadcast.C0461_BroadcastRespMessage\", \"fields\": {\"content\": \"Maintenance at 20:00\"}}," +
                "{\"cmd\": -1001, \"type\": \"hint.C1001_HintAddRespMessage\", \"fields\": {\"id\": 3, \"hintType\": 1}}," +
                "{\"cmd\": -3, \"type\": \"common.C0003_TipNotifyMessage\", \"fields\": {\"msgContext\": \"Your troops are rested\"}}]");
        });

        Assert.Contains("http <- 1100 rank.C1100_RankBaseInfoReqMessage", run.Server);
        Assert.Equal("text=\"The rankings are being counted\"", GameRun.Shown(run, "content"));   // the error box
        Assert.Contains("http <- 1 ", run.Server);                                               // the heartbeat
        Assert.Contains("Text  text=\"Double gold this weekend\"", run.Player);                 // the notice screen
        Assert.Contains("Label  text=\"Maintenance at 20:00\"", run.Player);                     // the broadcast line
        Assert.Equal("sprite=hongdian", GameRun.Shown(run, "RedPoint"));                         // the mail hint
        Assert.Contains("UI_PopMsgUI(Clone)  text=\"Your troops are rested\"", run.Player);      // the tip

        // the chosen game server does not answer: reconnect screen; reconnecting waits, then fails once more
        GameRun.Result lost = GameRun.Play(GameRun.ToMainCity + "show UIRoot3\n" +
            "click UIRoot3/UI_ReconnectUI(Clone)/Contents/Button\nshow UIRoot3\nwait 1\nshow UIRoot3", dir =>
        {
            string list = Path.Combine(dir, "gateway/6001.json");
            // Port 1 makes the listed game server unreachable, so the role's login never goes out.
            File.WriteAllText(list, File.ReadAllText(list).Replace("$GAME_PORT", "1"));
        });

        Assert.DoesNotContain("C0101_UserLoginReqMessage", lost.Server);
        string first = ShowAnswer(lost, 0), waiting = ShowAnswer(lost, 1), again = ShowAnswer(lost, 2);
        Assert.Contains("UI_ReconnectUI(Clone)", first);
        Assert.Contains("UI_WaitingUI(Clone)", waiting);
        Assert.DoesNotContain("UI_ReconnectUI(Clone)", waiting);
        Assert.Contains("UI_ReconnectUI(Clone)", again);
        // Only the text from "Label" on is compared, so the two dialogs must differ in their
        // message. With no Label in either print, Substring(-1) throws and the test fails.
        Assert.NotEqual(first.Substring(first.IndexOf("Label")), again.Substring(again.IndexOf("Label")));   // second try's text
    }

    [Fact]
    public void HintsLightTheirRedPointsOnTheMainScreen()
    {
        // the heartbeat brings the hint list: a main task (1), sign-in (4), a friend (22), the depot (47); Arthas has 5 of
        // the 10 soul stones his star-up needs, so the hero button lights no red point of its own
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + "show UI Root/UI_MAIN/UI_MainUI/TopRight/BottomOffset\nwait 61\n" +
            "show UI Root/UI_MAIN/UI_MainUI/TopLeft/TopOffset\nshow UI Root/UI_MAIN/UI_MainUI/TopRight/BottomOffset", dir =>
        {
            // The heartbeat reply's hint list, the ids the comment above names.
            File.WriteAllText(Path.Combine(dir, "0001.json"), "[{\"cmd\": -1}, {\"cmd\": -1000, \"type\": \"hint.C1000_HintListRespMessage\", " +
                "\"fields\": {\"ids\": [1, 4, 22, 47]}}]");
            string login = Path.Combine(dir, "0101.json");
            // Soul stone goods 1101 cut from 10 to 5, below what the star-up needs.
            File.WriteAllText(login, File.ReadAllText(login).Replace("{\"goodsId\": 1101, \"num\": 10}", "{\"goodsId\": 1101, \"num\": 5}"));
        });

        // The bottom bar shown before the heartbeat holds no red point.
        Assert.DoesNotContain("RedPoint", ShowAnswer(run, 0));                              // none before
        string top = ShowAnswer(run, 1), bottom = ShowAnswer(run, 2);
        // The indentation places each red point directly under its own button.
        Assert.Contains("MainUI_activity\n    RedPoint1  sprite=hongdian\n", top);
        Assert.Contains("MainUI_Friend\n    RedPoint  sprite=hongdian\n", top);
        Assert.Contains("MainUI_cangku\n    RedPoint  sprite=hongdian", top);
        Assert.Contains("MainUI_arrowhead\n    RedPoint  sprite=hongdian\n", bottom);     // the task's way: arrowhead and task
        Assert.Contains("MainUI_task\n      HeroPoint  sprite=hongdian\n", bottom);
    }

    [Fact]
    public void ARoleThatHasNotSeenItsGuideIsLedToItsPortrait()
    {
        // a level-15 role whose login reply marks guide 38 as not done (step 0)
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + "show UI Root/UI_GRUID\n" +
            GuideTap + "show UI Root/UI_GRUID\nshow UI Root/UI_CITY/UI_HEADUI", dir => GuideRole(dir, 38, 15));

        Assert.Equal("text=\"Tap your portrait to name your lord\"", GameRun.Shown(run, "TalkSpecial"));
        // The request's field is spelt "guildId"; step -1 marks the guide done.
        Assert.Contains("C0103_RoleGuideReqMessage {\"guildId\":38,\"step\":-1}", run.Server);   // the guide is done
        Assert.Equal("", ShowAnswer(run, 1).Trim());                                         // and closed
        Assert.Contains("HeadUIOffset", ShowAnswer(run, 2));                                 // the portrait's own screen
    }

    [Fact]
    public void ANewRoleInItsFirstGuideIsShownTheNewFunctionPanel()
    {
        // a new role in its first guide (29): three heroes and battle 10004 not won yet, so it resumes at step 76
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + string.Concat(Enumerable.Repeat(GuideTap, 10)) +
            "show UI Root/UI_NewFunctionPanel\nclick UI Root/UI_NewFunctionPanel/UI_NewFuncitonOpen/Mark\nwait 1\n" +
            "show UI Root/UI_NewFunctionPanel\n" + GuideTap, dir =>
        {
            string login = Path.Combine(dir, "0101.json");
            // The guide list entry is flipped before parsing. The reply whose cmd is -250 holds
            // the hero list.
            JsonArray replies = JsonNode.Parse(File.ReadAllText(login).Replace(";29|-1;", ";29|0;")).AsArray();
            JsonArray heroes = replies.First(m => (int)m["cmd"] == -250)["fields"]["itemList"].AsArray();
            for (int id = 2; id <= 3; id++)
            {
                // A JsonNode can have only one parent, so the first hero is cloned for each new
                // id; adding the same node twice would throw. This gives the role three heroes,
                // ids 1 to 3.
                JsonNode hero = heroes[0].DeepClone();
                hero["heroId"] = id;
                heroes.Add(hero);
            }
            File.WriteAllText(login, replies.ToJsonString());
        });

        Assert.Contains("C0103_RoleGuideReqMessage {\"guildId\":29,\"step\":76}", run.Server);
        Assert.Contains("C0103_RoleGuideReqMessage {\"guildId\":29,\"step\":85}", run.Server);
        Assert.Contains("Icon  sprite=MainUI_discovery", ShowAnswer(run, 0));                  // step 86: the panel
        Assert.Equal("", ShowAnswer(run, 1).Trim());                                           // tapped away
        Assert.Contains("C0103_RoleGuideReqMessage {\"guildId\":29,\"step\":86}", run.Server);  // and the guide goes on
    }

    [Fact]
    public void ANewRolesFirstGuideResumedAtItsSecondAirShipGoesOverTheWorldMapToItsEnd()
    {
        // guide 29 resumed at step 88 (RecodeGuide: level 10004 won): pictures to 106 (the air ship sent to map cell
        // [12][12] at 97 and 106); a tap beside Discovery is refused; Discovery opens the world map, which passes 107
        // (LevelUI); 108 passes itself after a second and plays the battle effect over the home cell [2][2]; 109 opens the
        // fake record; two pictures end the guide (its step 110 stops the effect)
        const string Home = "show LevelScreen/scene/Ditu/SM_zhanyi01_ditu/202\n";
        // Shows in order: 0 the guide after the refused Mark tap, 1 the home cell, 2 the fake
        // record, 3 the guide, 4 the home cell again.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + string.Concat(Enumerable.Repeat(GuideTap, 18)) + "click UI Root/UI_GRUID/UI_Guide/Mark\nwait 1\nshow UI Root/UI_GRUID\n" +
            GuideTap + "wait 2\n" + Home + "show UI Root/UI_LEVEL/UI_LevelUI/FakeRecordsContents\n" +
            string.Concat(Enumerable.Repeat(GuideTap, 3)) + "show UI Root/UI_GRUID\n" + Home, dir =>
        {
            GuideRole(dir, 29, 10);
            string login = Path.Combine(dir, "0101.json");
            // Adding battle 10004 as won makes guide 29 resume at step 88 instead of its start.
            File.WriteAllText(login, File.ReadAllText(login).Replace("{\"battleId\": 10001, \"star\": 3, \"curChallengeNum\": 0}",
                "{\"battleId\": 10001, \"star\": 3, \"curChallengeNum\": 0}, {\"battleId\": 10004, \"star\": 3, \"curChallengeNum\": 0}"));
        });

        Assert.DoesNotContain("Exception", run.Player);
        // Step 98 proves the guide went on past the first air ship.
        Assert.Contains("C0103_RoleGuideReqMessage {\"guildId\":29,\"step\":98}", run.Server);    // on past the first air ship (97)
        Assert.Contains("TalkSpecial  text=\"Tap Discovery: your air ship is back\"", ShowAnswer(run, 0));   // the mistake: still 106
        Assert.Contains("C0103_RoleGuideReqMessage {\"guildId\":29,\"step\":107}", run.Server);   // the map passed 107
        Assert.Contains("zhandouguochang", ShowAnswer(run, 1));                                  // 108's battle effect
        Assert.Contains("Play", ShowAnswer(run, 2));                                             // 109: the fake record
        Assert.Contains("C0103_RoleGuideReqMessage {\"guildId\":29,\"step\":-1}", run.Server);
        Assert.Equal("", ShowAnswer(run, 3).Trim());                                             // the guide is over
        Assert.DoesNotContain("zhandouguochang", ShowAnswer(run, 4));                            // and the effect stopped
    }

    [Fact]
    public void ANewRolesFirstGuideFliesAroundTheCityFromItsThirdStep()
    {
        // a level-2 role without the altar (1003) and no level won: guide 29 from step 0; step 2 plays the main camera's
        // fly-around (MainUI hides the head bar behind its cover while the camera's Animator plays, then shows it again)
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + string.Concat(Enumerable.Repeat(GuideTap, 5)) + "show UI Root/UI_MAIN/UI_MainUI\n" +
            "wait 5\nshow UI Root/UI_MAIN/UI_MainUI", dir => FirstGuideRole(dir, 2));

        Assert.Contains("C0103_RoleGuideReqMessage {\"guildId\":29,\"step\":0}", run.Server);
        Assert.Contains("C0103_RoleGuideReqMessage {\"guildId\":29,\"step\":4}", run.Server);   // on past the fly-around's start
        Assert.DoesNotContain("at MainUI.Update", run.Player);
        string main = ShowAnswer(run, 0);
        Assert.Contains("\n  Cover\n", main);                                                 // the fly-around's cover
        Assert.DoesNotContain("TopOffset", main);                                            // the head bar hidden meanwhile
        // After 5 s the camera's state has played to its end.
        main = ShowAnswer(run, 1);                                                           // the camera's state played to its end
        Assert.DoesNotContain("\n  Cover\n", main);
        Assert.Contains("MainUI_Level  text=\"2\"", main);                                    // the head bar back
    }

    [Fact]
    public void ALevel19RolesGuildTaskGuideLeadsToTheBuildingList()
    {
        // guide 39 not seen yet and no building 1001: CityUI starts it from level 16
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + "show UI Root/UI_GRUID\n" +
            GuideTap + "show UI Root/UI_GRUID\nshow UI Root/UI_CITY/UI_BUILDING", dir => GuideRole(dir, 39, 19));

        Assert.Equal("text=\"A guild task has come: build its hall\"", GameRun.Shown(run, "TalkSpecial"));
        Assert.Contains("C0103_RoleGuideReqMessage {\"guildId\":39,\"step\":-1}", run.Server);   // the guide is done
        Assert.Equal("", ShowAnswer(run, 1).Trim());                                         // and closed
        Assert.Contains("UI_BuildingPanelUI", ShowAnswer(run, 2));                           // the build button's list
    }

    [Fact]
    public void TheSharedBoxesOpenFromTheScreensThatNeedThem()
    {
        // the first charge's hero gift shows the hero's tip; stamina tapped with a potion in the depot: the
        // add-attribute box uses one; the campaign opens behind the cloud; a level's drop shows the goods info box
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopRight/Top/Panel/1802\nwait 1\nclick UI Root/UI_FIRSTPAY/UI_ActiveFirstPay/Tips\n" +
            "wait 1\nshow UIRoot3\nclick UIRoot3/UI_GoodActorTipUI(Clone)/Obj/LeftTopOffset/Close\nwait 1\n" +
            "click UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_power_Offset\nwait 1\nshow UIRoot2\n" +
            "click UIRoot2/UI_AddAttr(Clone)/Window/Button\nwait 1\n" +
            "click UI Root/UI_MAIN/UI_MainUI/TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_battle\nwait 0.2\nshow UIRoot3\nwait 3\n" +
            "click " + Campaign + "/Center/Map/2\nwait 1\nclick " + Campaign + "/Detail/Child/Item/0\nwait 1\nshow UIRoot2\n" +
            "click UIRoot2/UI_GooodsInfo(Clone)/Bg2\nwait 1\nshow UIRoot2", dir =>
        {
            // Two stamina potions (goods 9000) are put before goods 2001 in the depot.
            string login = Path.Combine(dir, "0101.json");
            File.WriteAllText(login, File.ReadAllText(login).Replace("{\"goodsId\": 2001, \"num\": 5}",
                "{\"goodsId\": 9000, \"num\": 2}, {\"goodsId\": 2001, \"num\": 5}"));
            // The first charge's reply: status 2 and one award, goods 10101, whose tip is opened.
            File.WriteAllText(Path.Combine(dir, "1453.json"), "[{\"cmd\": -1302, \"type\": \"operate_active.C1302_FirstPayInfoRespMessage\", " +
                "\"fields\": {\"status\": 2, \"minGold\": 60, \"condAwards\": {\"condValue\": 60, \"goodsList\": [{\"goodsId\": 10101, \"num\": 1}]}}}]");
        });

        // The prints follow the script's shows: 0 the hero tip, 1 the add-attribute box, 2 UIRoot3
        // just after Battle, 3 the goods box, 4 after it was tapped away.
        string hero = ShowAnswer(run, 0);                                        // goods 10101: Arthas at 3 stars
        Assert.Contains("Name  text=\"Arthas\"", hero);
        Assert.Contains("2  sprite=star", hero);
        Assert.DoesNotContain("3  sprite=star", hero);
        Assert.Contains("1  text=\"Sharp Edge\"", hero);                         // a fate from cards_equip
        string addAttr = ShowAnswer(run, 1);
        Assert.Contains("Icon  sprite=9000", addAttr);
        Assert.Contains("Num  text=\"2\"", addAttr);
        Assert.Contains("Stamina Potion", addAttr);
        Assert.Contains("C0154_GoodsUseReqMessage {\"goodsId\":9000,\"goodsNum\":1}", run.Server);
        Assert.Contains("UI_CloudUI(Clone)", ShowAnswer(run, 2));
        string goods = ShowAnswer(run, 3);                                       // battle 10002's drop: goods 2001
        Assert.Contains("Name  text=\"Iron\"", goods);
        Assert.Contains("Label  text=\"A bar of iron\"", goods);
        Assert.Contains("Number  text=\"50\"", goods);                            // its sell price
        Assert.DoesNotContain("UI_GooodsInfo", ShowAnswer(run, 4));               // tapped away
    }

    [Fact]
    public void FeedbackIsSentOnlyWithTextAndALanguageChangeLogsOut()
    {
        const string Head = "UI Root/UI_CITY/UI_HEADUI/UI_HeadUI/";
        // Feedback is sent once with nothing typed, then again with text and kind 2 chosen over
        // kind 1. Only the second may reach the server.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopLeft/TopOffset\nwait 1\nclick " + Head + "HeadUIOffset/HeadUI_GM/Bg\nwait 1\n" +
            "click " + Head + "GM/Choose/1\nclick " + Head + "GM/Btn\nwait 0.2\nshow UIRoot3\n" +          // nothing written yet
            "type " + Head + "GM/Input Lost my sword\nclick " + Head + "GM/Choose/2\nclick " + Head + "GM/Btn\nwait 1\n" +
            "show " + Head + "GM/Choose\nclick " + Head + "GM/Close\n" +
            "click " + Head + "HeadUIOffset/HeadUI_ChangeLan/Bg\nwait 1\nclick " + Head + "ChangeLan/BorderWindow/2\nwait 1\n" +
            "show " + Head + "ExitPanel\nclick " + Head + "ExitPanel/ExitWindow/AffirmButton\nwait 3");

        Assert.Contains("content  text=\"内容不能为空\"", ShowAnswer(run, 0));                   // HeadUI: the feedback is empty
        // A single feedback request proves the empty one was never sent.
        Assert.Equal(1, Regex.Matches(run.Server, "C0112_KeFuHelpReqMessage").Count);
        Assert.Contains("C0112_KeFuHelpReqMessage {\"info\":\"Lost my sword\",\"type\":2}", run.Server);
        // Only the last chosen kind keeps its Press child.
        Assert.Contains("\n  2\n    Press\n", ShowAnswer(run, 1));                               // the chosen kind
        Assert.DoesNotContain("\n  1\n    Press\n", ShowAnswer(run, 1));
        Assert.Contains("AffirmLabel  text=\"切换语言将使你离开游戏", ShowAnswer(run, 2));
        Assert.Contains("<- 102 ", run.Server);                                              // left to come back in German
    }

    [Fact]
    public void SettingsRenameChangeTheHeadAndPictureQualityAndTakeAGiftCode()
    {
        const string Head = "UI Root/UI_CITY/UI_HEADUI/UI_HeadUI/";
        const string Recharge = "UI Root/UI_RECHARGE/UI_RechargeUI/RechargeWindow/";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopLeft/TopOffset\nwait 1\n" +
            "click " + Head + "HeadUIOffset/HeadUI_ChangeName/Bg\nwait 1\n" +
            "type " + Head + "ChangeName/InputLabel Arthas\nclick " + Head + "ChangeName/ConfirmButton\nwait 1\n" +
            "click " + Head + "HeadUIOffset/HeadUI_ChangeHead/Bg\nwait 1\nclick " + Head + "ChangeHead/ScrollView/3\nwait 0.5\n" +
            "show " + Head + "ExplainLabel\nclick " + Head + "ChangeHead/ScrollView/2\nwait 1\n" +   // locked head 3, then head 2
            "click " + Head + "HeadUIOffset/HeadUI_System\nwait 1\n" +
            "click " + Head + "SystemSetting/GraphicsSetting_Button/Line0/Qulity3\nwait 1\n" +
            "show " + Head + "SystemSetting/GraphicsSetting_Button/Line0\n" +
            "click " + Head + "SystemSetting/GraphicsSetting_Button/Line0/Qulity1\nwait 1\n" +   // back to the first
            "show UI Root/UI_MAIN/UI_MainUI/TopLeft/TopOffset\n" +
            "click UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_diamond_Offset\nwait 1\n" +   // the gift code
            "click " + Recharge + "ExchangeGift\nwait 1\ntype " + Recharge + "ExchangePanel/GiftCode WELCOME2026\n" +
            "click " + Recharge + "ExchangePanel/GetGift\nwait 1\nshow UIRoot3", dir =>
        {
            // Stubbed replies for the gift code, the rename and the head change, so each request
            // gets an answer.
            File.WriteAllText(Path.Combine(dir, "1150.json"), "[{\"cmd\": -1150, \"type\": \"giftcode.C1150_GiftCodeVerificationRespMessage\"," +
                " \"fields\": {\"status\": 1, \"info\": \"Gift received: 100 diamonds\"}}]");
            File.WriteAllText(Path.Combine(dir, "0113.json"), "[{\"cmd\": -113, \"type\": \"systemset.C0113_RoleModifyNameRespMessage\"," +
                " \"fields\": {\"type\": 1, \"roleName\": \"Arthas\", \"modifyNameGoldMoney\": 100}}]");
            File.WriteAllText(Path.Combine(dir, "0115.json"), "[{\"cmd\": -115, \"type\": \"systemset.C0115_RoleModifySystemSetRespMessage\"," +
                " \"fields\": {\"type\": 1}}]");
        });

        Assert.Contains("C0113_RoleModifyNameReqMessage {\"roleName\":\"Arthas\"}", run.Server);
        Assert.Contains("ExplainLabel  text=\"获得Jaina后可解锁\"", ShowAnswer(run, 0));   // head 3 waits for hero 2102
        Assert.Contains("C0115_RoleModifySystemSetReqMessage {\"type\":0,\"value\":2}", run.Server);   // head 2
        // Quality 3 is shown while chosen, before the script goes back to quality 1.
        Assert.Contains("  Qulity3\n    Bg  sprite=circleLight\n    Press\n", ShowAnswer(run, 1));      // the chosen quality
        Assert.Equal("text=\"Arthas\"", GameRun.Shown(run, "MainUI_Name"));
        Assert.Equal("sprite=2", GameRun.Shown(run, "MainUI_Icon"));
        Assert.Contains("C1150_GiftCodeVerificationReqMessage {\"codeNumber\":\"WELCOME2026\"}", run.Server);
        Assert.Contains("Contents  text=\"Gift received: 100 diamonds\"", ShowAnswer(run, 3));   // the answer's text
    }

    [Fact]
    public void PaidRenameAfterTheExitPromptShowsItsCost()
    {
        const string Head = "UI Root/UI_CITY/UI_HEADUI/UI_HeadUI/";
        // The exit prompt is opened and cancelled first, then the rename confirmed. The same
        // ExitPanel must then show the rename's cost, not the exit text.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopLeft/TopOffset\nwait 1\n" +
            "click " + Head + "HeadUIOffset/ExitButton\nwait 1\nclick " + Head + "ExitPanel/ExitWindow/CancelButton\nwait 1\n" +
            "click " + Head + "HeadUIOffset/HeadUI_ChangeName/Bg\nwait 1\n" +
            "type " + Head + "ChangeName/InputLabel Arthas\nclick " + Head + "ChangeName/ConfirmButton\nwait 1\n" +
            "show " + Head + "ExitPanel", dir =>
        {
            string login = Path.Combine(dir, "0101.json");
            // A rename cost on the role makes the rename wait for a confirmation. Without one the
            // rename request would go out at once.
            File.WriteAllText(login, File.ReadAllText(login).Replace("\"roleName\": \"player1\",", "\"roleName\": \"player1\", \"modifyNameGoldMoney\": 100,"));
        });

        Assert.Contains("HintLabel  text=\"改名需要花费100\"", ShowAnswer(run, 0));             // the rename's cost
        // Nothing was confirmed, so no rename is sent.
        Assert.DoesNotContain("C0113_RoleModifyNameReqMessage", run.Server);
    }

    // Guides (Guide_config): a role whose login reply marks the guide not done (step 0) at the given level
    const string GuideTap = "click UI Root/UI_GRUID/UI_Guide/PanelBox/OnClick\nwait 1\n";

    static void GuideRole(string dir, int guide, int level)
    {
        string login = Path.Combine(dir, "0101.json");
        // ";N|-1;" matches only a guide entry with a semicolon on each side. An entry without
        // them, or a guide missing from the list, is left as it is without an error. Attribute
        // type 8 is the level, as the head bar's assertions show. Level 10 leaves it unchanged.
        File.WriteAllText(login, File.ReadAllText(login).Replace(";" + guide + "|-1;", ";" + guide + "|0;")
            .Replace("{\"attriType\": 8, \"attriValue\": 10}", "{\"attriType\": 8, \"attriValue\": " + level + "}"));
    }

    // a role at the given level in its first guide (29) from step 0: without the altar (1003) and no level won
    static void FirstGuideRole(string dir, int level)
    {
        GuideRole(dir, 29, level);
        string login = Path.Combine(dir, "0101.json");
        // The building entry is removed together with its trailing ", " so the list stays valid
        // JSON. This needs it not to be the list's last entry. Star 0 keeps battle 10001 in the
        // list but not won.
        File.WriteAllText(login, File.ReadAllText(login)
            .Replace("{\"buildId\": 6, \"buildTId\": 1003, \"buildLevel\": 1, \"posX\": 30, \"posZ\": 10, \"curOutput\": 0}, ", "")
            .Replace("{\"battleId\": 10001, \"star\": 3, \"curChallengeNum\": 0}", "{\"battleId\": 10001, \"star\": 0, \"curChallengeNum\": 0}"));
    }

    [Fact]
    public void ALevel20RolesCanteenGuideGoesThroughItsMenuAndFoodScreenToItsSign()
    {
        // guide 20: four pictures, the canteen tapped (its menu), Supply (step 4: the food screen), two pictures, the food
        // screen closed, the canteen's sign (step 8: the food screen again); a tap beside the target at step 4 is refused
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + string.Concat(Enumerable.Repeat(GuideTap, 4)) +
            "tap City/shitang\nwait 1\nclick UI Root/UI_GRUID/UI_Guide/Mark\nwait 1\nshow UI Root/UI_GRUID\n" + GuideTap +
            "show UI Root/UI_CITY/UI_BUILDING_FOOD_PANEL\n" + string.Concat(Enumerable.Repeat(GuideTap, 3)) + "show UI Root/UI_CITY/UI_BUILDING_FOOD_PANEL\n" +
            GuideTap + "show UI Root/UI_GRUID\nshow UI Root/UI_CITY/UI_BUILDING_FOOD_PANEL", dir => GuideRole(dir, 20, 20));

        Assert.Contains("TalkSpecial  text=\"Tap Supply\"", ShowAnswer(run, 0));                  // the mistake: still at step 4
        Assert.Contains("UI_BuildFood", ShowAnswer(run, 1));                                    // Supply opened the food screen
        Assert.Equal("", ShowAnswer(run, 2).Trim());                                             // closed at step 7
        Assert.Equal("", ShowAnswer(run, 3).Trim());                                             // the guide is over
        Assert.Contains("UI_BuildFood", ShowAnswer(run, 4));                                    // the sign opened it again
        Assert.Contains("C0103_RoleGuideReqMessage {\"guildId\":20,\"step\":-1}", run.Server);
    }

    [Fact]
    public void ALevel26RolesAcademyGuideOpensTheTechScreenFromItsSign()
    {
        // guide 19: two pictures, the academy's sign (step 2), four pictures, the tech screen closed (step 7)
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + string.Concat(Enumerable.Repeat(GuideTap, 7)) +
            "show UI Root/UI_GRUID\nshow UI Root/UI_CITY/UI_BuildTech_Panel\n" + GuideTap + "show UI Root/UI_GRUID\nshow UI Root/UI_CITY/UI_BuildTech_Panel",
            dir => GuideRole(dir, 19, 26));

        Assert.Contains("TalkSpecial  text=\"Close the academy\"", ShowAnswer(run, 0));
        Assert.Contains("UI_BuildTech", ShowAnswer(run, 1));                                    // the sign opened the tech screen
        Assert.Equal("", ShowAnswer(run, 2).Trim());                                             // the guide is over
        Assert.Equal("", ShowAnswer(run, 3).Trim());                                             // and the screen closed
        Assert.Contains("C0103_RoleGuideReqMessage {\"guildId\":19,\"step\":-1}", run.Server);
    }

    [Theory]
    [InlineData(23, 30, "Battle", "UI_CampaignUI(Clone)", "click UI Root/UI_LEVEL/UI_CampaignUI(Clone)/Panel/Center/Map/2\nwait 1\n" +
        "click UI Root/UI_LEVEL/UI_CampaignUI(Clone)/Panel/Detail/Child/Attack\nwait 4\n", "\"guildId\":23,\"step\":7}")]
    public void ALevelGuideIsPassedOnByTheOpeningMap(int guide, int level, string button, string map, string act, string passed)
    {
        // guide 23 (the campaign): a picture, the button (step 1), a step the opening level map passes (LevelUI, step 2),
        // pictures; then its Attack, whose line-up's hero panel moving in passes step 7, a last picture (guide 28, which the
        // opening world map passes on the same way, goes on to a battle: its own test below)
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + GuideTap + "show UI Root/UI_GRUID\n" + GuideTap + "wait 2\n" +
            string.Concat(Enumerable.Repeat(GuideTap, 4)) + act + GuideTap + "show UI Root/UI_GRUID\nshow UI Root/UI_LEVEL",
            dir => GuideRole(dir, guide, level));

        Assert.Contains("TalkSpecial  text=\"Tap " + button + "\"", ShowAnswer(run, 0));
        Assert.Contains("C0103_RoleGuideReqMessage {\"guildId\":" + guide + ",\"step\":2}", run.Server);   // passed by LevelUI
        Assert.Contains(passed, run.Server);                                                     // step 7 passed
        Assert.Contains("C0103_RoleGuideReqMessage {\"guildId\":" + guide + ",\"step\":-1}", run.Server);
        Assert.Equal("", ShowAnswer(run, 1).Trim());                                             // the guide is over
        Assert.Contains(map, ShowAnswer(run, 2));                                                // over the map
    }

    [Fact]
    public void TheAirShipGuideLeadsToTheOutpostItOpensWhoseGuardsAreBeatenAndTheOutpostTaken()
    {
        // guide 28 (level 14): a picture, Discovery (step 1), the opening world map passes step 2, pictures; the fogged cell
        // [5][2], whose fog pad scaling in passes step 7 (a tap on the guide box at step 8 is refused), its OK the 651 whose
        // reply passes step 8; the air ship arrives (2 s) and the cell opens with its outpost (map building 502, NPC-held);
        // a picture, the outpost's tip (step 10) opens its pad with the two guards, whose opening passes step 11, its Attack
        // (12) the line-up; a picture (13); at 14 the guide puts both heroes on the line-up, a tap beside its Fight is
        // refused; the Fight (675) loads the outpost's battle, won on auto: its end (680, the outpost taken) passes 15, the
        // last; the battle's Finish leads back to the world map: fireworks (the win, 680's lootResult 2), and the outpost
        // has no guards' tip any more
        const string Loot = "UI Root/UI_LEVEL/UI_ResLootUI(Clone)/Panel/CenterOffset/MainContents/Bg1/Sprite";
        // Shows in order: 0 the outpost pad, 1 the map tips, 2 the guide after the refused Mark
        // tap, 3 the fireworks, 4 the world map's panel, 5 the map tips again.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + GuideTap + GuideTap + "wait 2\n" +
            string.Concat(Enumerable.Repeat(GuideTap, 4)) + "tap LevelScreen/scene/Ditu/SM_zhanyi01_ditu/502\nwait 1\n" + GuideTap +
            "click UI Root/UI_LEVEL/UI_LevelUI/OpenFogPad/OK\nwait 3\nclick UI Root/UI_LEVEL/UI_LevelUI/OpenFogResultPad/OK\nwait 3\n" +
            GuideTap + GuideTap + "wait 1\nshow " + Loot + "\nshow UI Root/UI_LEVEL/UI_LevelUI/MapTipContainer\n" + GuideTap + GuideTap +
            "click UI Root/UI_GRUID/UI_Guide/Mark\nwait 1\nshow UI Root/UI_GRUID\n" + GuideTap + "wait 8\n" +
            "click UI Root/UI_BATTLE/UI_BattleUI/Context/BottomLeft/Auto\nwait 40\n" +
            "click UI Root/UI_BATTLE/UI_BattleUI/Context/Center/ResultPanel/ResLoot/Finish\nwait 3\n" +
            "show LevelScreen/scene/Ditu/SM_zhanyi01_ditu/ui_yanhua02\nwait 5\n" +
            "show UI Root/UI_LEVEL/UI_LevelUI/MapSelectPanel\nshow UI Root/UI_LEVEL/UI_LevelUI/MapTipContainer", dir =>
        {
            GuideRole(dir, 28, 14);
            BattleTests.OwnJaina(dir);
            // Event 502 is added to the world map's reply as state 0, so the outpost starts held
            // by the NPCs.
            File.WriteAllText(Path.Combine(dir, "0650.json"), File.ReadAllText(Path.Combine(dir, "0650.json"))
                .Replace("\"eventItemList\": [", "\"eventItemList\": [{\"eventId\": 502, \"state\": 0}, "));
            CityTests.FogReplies(dir, 68);
        });

        // The 651 reply is followed at once by the step-8 report. This order is what shows the fog
        // reply passing step 8, not the OK tap.
        Assert.Contains("fogId\":68}\n[GameServer] http -> -651 fog.C0651_MapOpenFogStartRespMessage\n" +
            "[GameServer] http <- 103 user_login.C0103_RoleGuideReqMessage {\"guildId\":28,\"step\":8}", run.Server);
        Assert.Contains("Head1  sprite=9001", ShowAnswer(run, 0));                               // the two guards
        Assert.Contains("Head2  sprite=9002", ShowAnswer(run, 0));
        Assert.Contains("\n  502\n", ShowAnswer(run, 1));                                        // the outpost's tip
        Assert.Contains("TalkSpecial  text=\"Fight for the outpost\"", ShowAnswer(run, 2));      // the mistake: still at 14
        Assert.Contains("C0675_ResPointLootStartReqMessage {\"eventId\":502,\"lineup\":[0,0,0,1,2,0]}", run.Server);
        Assert.Contains("C0680_ResPointLootEndReqMessage {\"eventId\":502,\"lootResult\":2,", run.Server);   // won
        Assert.Contains("\"sceneId\":\"S_chengshi01\"", run.Server);                                 // the outpost's scene
        // This collects every step reported for guide 28, in the order sent. Equality proves no
        // step was repeated or skipped and that -1 came last.
        string steps = string.Join(",", Regex.Matches(run.Server, "\"guildId\":28,\"step\":(-?\\d+)").Select(m => m.Groups[1].Value));
        Assert.Equal("0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,-1", steps);                             // each step once, then over
        // The battle's 680 reply comes before the guide's end report.
        Assert.True(run.Server.IndexOf("-680 resloot") < run.Server.IndexOf("\"guildId\":28,\"step\":-1"));   // at the battle's end
        Assert.StartsWith("LevelScreen/scene/Ditu/SM_zhanyi01_ditu/ui_yanhua02", ShowAnswer(run, 3));   // the win's fireworks
        Assert.Contains("ZhanBaoBtn", ShowAnswer(run, 4));                                       // back on the world map
        // The last show runs to the end of the output, where a closing newline is not certain. The
        // appended "\n" lets an outpost tip on its final line still match "\n  502\n".
        Assert.DoesNotContain("\n  502\n", ShowAnswer(run, 5) + "\n");                            // the outpost is the player's
    }

    [Fact]
    public void ANewGuildsGuideLeadsBackToItsHallsSign()
    {
        // guide 22, started by a guild made (SociatyUIData): three pictures, then the guild hall's sign (step 3: its
        // BuildFunciton) opens the guild screen again
        const string Create = "UI Root/UI_SOCIATY/UI_SociatyUI/NotHaveSociaty/CreateSociaty/";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_CITY/UI_BUILD_PANEL/UI_BuildFunctionPanel/UI_BuildScreenUI(Clone)/Function/10/Icon\nwait 2\n" +
            "click UI Root/UI_SOCIATY/UI_SociatyUI/NotHaveSociaty/FindSociaty/ButtonCreate/ButtonBG\nwait 1\ntype " + Create +
            "NameInput Lions\nclick " + Create + "ButtonCreate/ButtonBG\nwait 2\n" + string.Concat(Enumerable.Repeat(GuideTap, 3)) +
            "show UI Root/UI_GRUID\n" + GuideTap + "show UI Root/UI_GRUID\nshow UI Root/UI_SOCIATY", dir =>
        {
            GuideRole(dir, 22, 10);
            string login = Path.Combine(dir, "0101.json");
            // The guild hall (1013) is put first in the role's buildings, so its sign exists in
            // the city.
            File.WriteAllText(login, File.ReadAllText(login).Replace("\"buildInfoList\": [", "\"buildInfoList\": [{\"buildId\": 9, " +
                "\"buildTId\": 1013, \"buildLevel\": 1, \"posX\": 10, \"posZ\": 40, \"curOutput\": 0}, "));
        });

        Assert.Contains("C0904_GuildCreateReqMessage", run.Server);
        Assert.Contains("TalkSpecial  text=\"Tap the guild hall's sign\"", ShowAnswer(run, 0));
        Assert.Contains("C0103_RoleGuideReqMessage {\"guildId\":22,\"step\":-1}", run.Server);
        Assert.Equal("", ShowAnswer(run, 1).Trim());                                             // the guide is over
        Assert.Contains("UI_SociatyUI", ShowAnswer(run, 2));                                    // the sign opened the guild
    }

    [Fact]
    public void ANewLevel1RoleSeesTheFirstPicturesFightsTheFirstBattleAndReachesTheCityWithItsGuideGoingOn()
    {
        // a level-1 role on a new device, its first guide (29) not begun: the first login's loading (GUIDE_FIGHT) ends in
        // the pictures, then battle 9999 (BattleManager's six heroes and six enemies), whose second move, the Mage's, is
        // the player's: its skill dragged up under the drag guide (40); won, its city button leads to the city and guide 29
        const string Guide = "UI Root/UI_GRUID/UI_Guide/PanelBox/OnClick";
        // Shows in order: 0 UIRoot3 at the first loading, 1 the fight queue's current move, 2 the
        // battle screen after the win, 3 the head bar. The drag pulls from the guide's box to
        // screen point 640, 600.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + "show UIRoot3\nwait 20\n" +
            "show UI Root/UI_BATTLE/UI_BattleUI/Context/TopLeft/FightQueue2/Now\ndrag " + Guide + " -> 640 600\nwait 45\n" +
            "show UI Root/UI_BATTLE/UI_BattleUI\nclick UI Root/UI_BATTLE/UI_BattleUI/GetCity\nwait 10\n" +
            "click " + Guide + "\nwait 1\nshow UI Root/UI_MAIN/UI_MainUI/TopLeft/TopOffset", dir => FirstGuideRole(dir, 1));

        Assert.DoesNotContain("Exception", run.Player);
        Assert.Contains("UI_Pic(Clone)\n    Panel\n", ShowAnswer(run, 0));                       // the first pictures
        Assert.Contains("Icon  sprite=40", ShowAnswer(run, 1));                                 // the Mage's move
        Assert.Contains("C0103_RoleGuideReqMessage {\"guildId\":40,\"step\":-1}", run.Server);  // its skill dragged
        Assert.Contains("\n  GetCity\n", ShowAnswer(run, 2));                                   // the battle won
        Assert.Contains("C0103_RoleGuideReqMessage {\"guildId\":29,\"step\":0}", run.Server);   // the city's guide
        Assert.Contains("MainUI_Level  text=\"1\"", ShowAnswer(run, 3));
    }

    [Fact]
    public void AWinOfTheSecondChaptersFirstLevelStartsGuide12WhichSummonsAHeroAndOpensTheHeroScreen()
    {
        // a level-30 role with chapter 1 cleared and guide 12 not done wins 20001 (chapter 2's first level): the guide starts
        // on the win panel (City, step 0), leads through the function panel to the library (a tap beside the target at step 2
        // is refused) and a hero's full soul stones (Jaina's), whose show passes step 4; its Close, a picture (the summon
        // screen closes), Heroes; the hero screen passes step 8, the last
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            CampaignFight(1) +
            "click UI Root/UI_BATTLE/UI_BattleUI/Context/BottomLeft/Auto\nwait 40\nshow UI Root/UI_GRUID\n" + GuideTap + "wait 10\n" +
            GuideTap + "click UI Root/UI_GRUID/UI_Guide/Mark\nwait 1\nshow UI Root/UI_GRUID\n" + GuideTap + "wait 2\n" + GuideTap +
            "wait 3\nshow UI Root/UI_MAIN/UI_MainUI/ShowHero\n" + string.Concat(Enumerable.Repeat(GuideTap, 3)) + "wait 3\n" +
            "show UI Root/UI_Summon\nshow UI Root/UI_GRUID\nshow UI Root/UI_HERO/UI_HeroUI/UpLeft", dir =>
        {
            GuideRole(dir, 12, 30);
            string login = Path.Combine(dir, "0101.json");
            // Soul stones 1102 are added beside 1101. Battles 10001 to 10004 are all won, so
            // chapter 1 is cleared and map place 1 is 20001.
            File.WriteAllText(login, File.ReadAllText(login).Replace("{\"goodsId\": 1101, \"num\": 10}",
                "{\"goodsId\": 1101, \"num\": 10}, {\"goodsId\": 1102, \"num\": 10}").Replace("{\"battleId\": 10001, \"star\": 3, \"curChallengeNum\": 0}",
                "{\"battleId\": 10001, \"star\": 3, \"curChallengeNum\": 0}, {\"battleId\": 10002, \"star\": 3, \"curChallengeNum\": 0}, " +
                "{\"battleId\": 10003, \"star\": 3, \"curChallengeNum\": 0}, {\"battleId\": 10004, \"star\": 3, \"curChallengeNum\": 0}"));
        });

        Assert.Contains("C0351_BattleEndReqMessage {\"battleId\":20001,\"result\":2", run.Server);
        Assert.Contains("TalkSpecial  text=\"Back to the city: a new hero can join you\"", ShowAnswer(run, 0));   // started by the win
        Assert.Contains("TalkSpecial  text=\"Tap the library\"", ShowAnswer(run, 1));                        // the mistake: still at step 2
        Assert.Contains("C0253_HeroSummonReqMessage {\"heroTId\":2102}", run.Server);
        Assert.Contains("HeroInfo", ShowAnswer(run, 2));                                                     // the new hero's show
        // Guide 12's steps in the order sent, each once, then -1.
        string steps = string.Join(",", Regex.Matches(run.Server, "\"guildId\":12,\"step\":(-?\\d+)").Select(m => m.Groups[1].Value));
        Assert.Equal("0,1,2,3,4,5,6,7,-1", steps);                                                          // each step once, then over
        Assert.Equal("", ShowAnswer(run, 3).Trim());                                                         // the summon screen closed
        Assert.Equal("", ShowAnswer(run, 4).Trim());                                                         // the guide is over
        Assert.Contains("HeroName  text=\"Arthas\"", ShowAnswer(run, 5));                                    // on the hero screen
    }
}
