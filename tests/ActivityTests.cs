/*
 * Drives the game through scripted sessions against canned server replies and checks what it shows
 * and sends, for the shop, sign-in, tasks, recharge and VIP, and the operating activities. Each
 * test builds a command script of lines such as "click PATH", "wait SECONDS", "show PATH" and "tap
 * X Y", starting from GameRun.ToMainCity. It passes the script to GameRun.Play, often with an
 * action that rewrites reply files in the folder it is given. The result's player log is read
 * through Block for what a named show printed, and its server log is searched for request lines
 * such as "C0751_ShopBuyReqMessage {...}" or "<- 121 ".
 */
using System.IO;
using Xunit;

// Shop, sign-in, tasks, recharge and VIP, the operating activities; each run from the main city.
public class ActivityTests
{
    /// <summary>
    /// Each menu constant clicks a bar button by its child name and then waits one second of game
    /// time, so the next command meets the opened panel; which panel Panel/1000 opens depends on
    /// the run's replies, as the wheel, eggs and rush buy tests show.
    /// </summary>
    const string MenuShop = "click UI Root/UI_MAIN/UI_MainUI/TopRight/Top/Panel/1000\nwait 1\n";   // the activity bar's shop button
    /// <summary>
    /// Shop and Page end in a slash, so tests append child names directly; Gained does not, so it
    /// is used whole or followed by "\n".
    /// </summary>
    const string Shop = "UI Root/UI_SHOP/UI_ShopUI/CenterOffset/";
    const string MenuActivities = "click UI Root/UI_MAIN/UI_MainUI/TopRight/Top/Panel/1001\nwait 1\n";   // the activity page
    const string Page = "UI Root/UI_ACTIVITY/UI_ActivityUI/ActivityWindow/ActivityPage/";
    const string Gained = "UI Root/UI_GainRewards/UI_GainRewards/Window/Panel/Grid";

    // Puts the reply files of tests/ActivityReplies/NAME over the run's reply folder (an activity's own answers).
    static System.Action<string> Replies(string name)
    {
        // Returns an action instead of copying at once, so it can be passed to GameRun.Play
        // unchanged or called first inside a larger action that then edits the copied files.
        // Calling it after such edits would overwrite them. Directory.GetFiles without a pattern
        // lists only the folder's top-level files, and File.Copy with true replaces a same-named
        // reply; replies not present in the activity folder stay as they were.
        return dir =>
        {
            foreach (string f in Directory.GetFiles(Path.Combine(GameRun.Root, "tests/ActivityReplies", name)))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)), true);
        };
    }

    // Opens the activity page and picks the entry at this place of the 1300 reply's list.
    static string Activity(int entry)
    {
        // The number is only the child name under ActivityList/Panel, so Activity(5) clicks
        // ".../Panel/5". Which activeId is then requested comes from the 1300 reply; in these
        // tests entries 1 to 7 request ids 102 to 108.
        return MenuActivities + "click UI Root/UI_ACTIVITY/UI_ActivityUI/ActivityWindow/ActivityList/Panel/" + entry + "\nwait 1\n";
    }

    // The text between "> show PATH" and the next command: what that show printed (the last such show if asked).
    static string Block(GameRun.Result run, string path, bool last = false)
    {
        // The player log echoes each command as "> " plus the command. Including the trailing
        // newline in the head keeps "show A/B" from matching inside "show A/B/C".
        string head = "> show " + path + "\n";
        // Carriage returns are dropped so the "\n"-based searches below work on logs written with
        // Windows line ends.
        string log = run.Player.Replace("\r", "");
        // Tests that show one path twice pass last=true to read the later state, for example after
        // a buy or a refresh.
        int i = last ? log.LastIndexOf(head) : log.IndexOf(head);
        // A path never shown gives null rather than an empty string, so a missing show differs
        // from a show that printed nothing.
        if (i < 0) return null;
        // The added "\n" lets the search for "\n> " also find a command that directly follows the
        // show. For "> show A\n> click B", rest becomes "\n> click B", end is 0, and the result is
        // "". The shop test relies on this to check that BuyInfo printed nothing.
        string rest = "\n" + log.Substring(i + head.Length);
        int end = rest.IndexOf("\n> ");
        // Without a later command, the rest of the log is taken. TrimStart removes the added
        // newline and any blank lines at the start of the output.
        return (end < 0 ? rest : rest.Substring(0, end)).TrimStart('\n');
    }

    [Fact]
    public void TheActivityBarCountsDownMoreThanADayInHours()
    {
        string bar = "UI Root/UI_MAIN/UI_MainUI/TopRight/Top/Panel/1003";       // PvP Best, the 1450 reply's fourth entry
        // The edit targets the one 1450 entry whose beforeTimes 0 is followed by menuType 9. 90061
        // seconds is 25 × 3600 + 60 + 1, which is 25 h 1 min 1 s.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + "wait 1\nshow " + bar, dir =>
            File.WriteAllText(Path.Combine(dir, "1450.json"), File.ReadAllText(Path.Combine(dir, "1450.json"))
                .Replace("\"beforeTimes\": 0, \"menuType\": 9", "\"beforeTimes\": 90061, \"menuType\": 9")));   // 25 h 1 min left

        // Only the "25:0" prefix is pinned: the hours stay at 25 instead of rolling into a day,
        // and the rest of the text is left open.
        Assert.Contains("time  text=\"25:0", Block(run, bar));
    }

    [Fact]
    public void AnEmptyActivityListOpensThePage()
    {
        // The whole 1300 reply is replaced by one message with activeId 0 and an empty list, so
        // the page has no entry to select.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + MenuActivities + "show UI Root/UI_ACTIVITY", dir =>   // no activity open
            File.WriteAllText(Path.Combine(dir, "1300.json"), "[{\"cmd\": -1300, \"type\": \"operate_active.C1300_OperateActiveListRespMessage\", " +
                "\"fields\": {\"activeId\": 0, \"operateActiveList\": []}}]"));

        Assert.Contains("ActivityWindow", Block(run, "UI Root/UI_ACTIVITY"));        // the page opens, with no entry
        // Any exception text in the player log fails the test, even if the page did open.
        Assert.DoesNotContain("Exception", run.Player);
    }

    [Fact]
    public void ShopOpensFromTheActivityBarBuysAndRefreshes()
    {
        // Clicks sold-out cell 102, then cell 100, and buys it. It then reads the cell and the
        // gold, opens the refresh pad and confirms the refresh. MainContents is shown once before
        // and once after the refresh.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + MenuShop +
            "show " + Shop + "MainContents\n" +
            "click " + Shop + "MainContents/Contents/Grid/102\nwait 0.5\nshow " + Shop + "BuyInfo\n" +       // sold out
            "click " + Shop + "MainContents/Contents/Grid/100\nwait 0.5\nshow " + Shop + "BuyInfo/PriceInfo\n" +
            "click " + Shop + "BuyInfo/Button/BuyButton\nwait 1\n" +
            "show " + Shop + "MainContents/Contents/Grid/100\nshow " + Shop + "MainContents/Money\n" +
            "click " + Shop + "MainContents/FreshButton\nwait 0.5\nshow " + Shop + "RefreshAssetPad/Bg2\n" +
            "click " + Shop + "RefreshAssetPad/OK\nwait 1\nshow " + Shop + "MainContents");

        // The bar's shop button asks for menu function 29; the shop's contents come from the
        // answer to that request.
        Assert.Contains("C1453_MenuFuncReqMessage {\"menuId\":29}", run.Server);
        string opened = Block(run, Shop + "MainContents");
        Assert.Contains("Label  text=\"Mystery Shop\"", opened);                  // name, goods and prices from the 750 reply
        Assert.Contains("Name  text=\"Iron x 5\"", opened);
        Assert.Contains("Price  text=\"20000\"", opened);
        Assert.Contains("Value  text=\"21:00\"", opened);
        // Assert.Equal with "" needs Block's empty result, meaning the show of BuyInfo printed no
        // line at all.
        Assert.Equal("", Block(run, Shop + "BuyInfo"));                            // a sold-out cell opens no buy panel
        Assert.Contains("Number  text=\"500\"", Block(run, Shop + "BuyInfo/PriceInfo"));
        // Cell 100 sends index 0, and the next test's cell 101 sends index 1, so a cell's index
        // here is its child name minus 100.
        Assert.Contains("C0751_ShopBuyReqMessage {\"type\":5,\"index\":0,\"goodsId\":2001}", run.Server);
        // Sold-out cell 102 would be index 2; its absence shows that the click sent no buy.
        Assert.DoesNotContain("\"index\":2", run.Server);
        Assert.Contains("SoldOut", Block(run, Shop + "MainContents/Contents/Grid/100"));
        // 9500 is the 10000 gold the next test keeps, less the 500 price shown in PriceInfo. Only
        // the prefix is checked, so further digits would also match.
        Assert.Contains("Label  text=\"9500", Block(run, Shop + "MainContents/Money"));     // gold from the 116 push
        Assert.Contains("RMB  text=\"20\"", Block(run, Shop + "RefreshAssetPad/Bg2"));      // refresh price from the 750 reply
        Assert.Contains("C0752_ShopRefreshReqMessage {\"type\":5}", run.Server);
        // The second MainContents show, taken after the refresh pad's OK, holds the refreshed
        // goods.
        string refreshed = Block(run, Shop + "MainContents", true);
        Assert.Contains("Name  text=\"Bread x 2\"", refreshed);                    // the 752 reply's goods and next price
        Assert.Contains("Num  text=\"x40\"", refreshed);
    }

    [Fact]
    public void BuyingWithTooLittleGoldShowsTheRefusalAndKeepsTheGold()
    {
        // Cell 101 is bought with 0751.json replaced by a refusal (result 0 with an info text), so
        // the server answers the buy request with that text.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + MenuShop +
            "click " + Shop + "MainContents/Contents/Grid/101\nwait 0.5\n" +
            "click " + Shop + "BuyInfo/Button/BuyButton\nwait 1\n" +
            "show " + Shop + "MainContents/Contents/Grid/101\nshow " + Shop + "MainContents/Money\nshow UIRoot3", dir =>
            File.WriteAllText(Path.Combine(dir, "0751.json"),
                "[{\"cmd\": -751, \"type\": \"shop.C0751_ShopBuyRespMessage\", \"fields\": {\"result\": 0, \"info\": \"Not enough gold\"}}]"));

        // The request is still sent; here the refusal comes from the server's answer, not from the
        // client.
        Assert.Contains("C0751_ShopBuyReqMessage {\"type\":5,\"index\":1,\"goodsId\":3001}", run.Server);
        Assert.Contains("content  text=\"Not enough gold\"", Block(run, "UIRoot3"));
        // A refused buy must neither mark the cell sold out nor change the gold from its 10000.
        Assert.DoesNotContain("SoldOut", Block(run, Shop + "MainContents/Contents/Grid/101"));
        Assert.Contains("Label  text=\"10000", Block(run, Shop + "MainContents/Money"));
    }

    [Fact]
    public void AClosedLimitedTimeShopRefusesRefreshAndBuyingItself()
    {
        // Shows the time label, tries a refresh and shows the popup root, then tries to buy cell
        // 100. Both actions should stop in the client.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + MenuShop + "show " + Shop + "MainContents/TimeInfo\n" +
            "click " + Shop + "MainContents/FreshButton\nwait 0.5\nshow UIRoot3\n" +
            "click " + Shop + "MainContents/Contents/Grid/100\nwait 0.5\nclick " + Shop + "BuyInfo/Button/BuyButton\nwait 1", dir =>
            {
                // the bar's shop answers a time-limited shop (type 3) whose time (the 1450 reply's beforeTimes 0) is over
                string shop = Path.Combine(dir, "1453.json");
                // Only type 5 directly followed by nextRefresh is turned into type 3, leaving
                // other type fields in 1453.json alone.
                File.WriteAllText(shop, File.ReadAllText(shop).Replace("\"type\": 5, \"nextRefresh\"", "\"type\": 3, \"nextRefresh\""));
            });

        // The closed text appears both on the time label and in the popup, so one state drives
        // both.
        Assert.Contains("TimeInfo  text=\"商店已关闭\"", Block(run, Shop + "MainContents/TimeInfo"));
        Assert.Contains("content  text=\"商店已关闭\"", Block(run, "UIRoot3"));             // the shop code's own refusal
        // Neither the refresh nor the buy request reaches the server.
        Assert.DoesNotContain("C0752_ShopRefreshReqMessage", run.Server);
        Assert.DoesNotContain("C0751_ShopBuyReqMessage", run.Server);
    }

    [Fact]
    public void SignInSignsTodayAndTakesTheMonthsTotalReward()
    {
        string sign = Page + "UI_ActiveSignUI/SignWindow/";
        // Opens the activity page, reads the sign-in window, signs today, then claims the total
        // reward, showing the reward popup after each. The gold label is read last.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + MenuActivities +
            "show UI Root/UI_ACTIVITY/UI_ActivityUI/ActivityWindow/ActivityList\nshow " + sign + "SignCount\n" +
            "show " + sign + "ScrollView/DragScroll2/SignButton1\nshow " + sign + "SignPackage\n" +
            "click " + sign + "SignButton\nwait 1\nshow UI Root/UI_GainRewards\n" +
            "click " + sign + "SignPackage/GetReward\nwait 1\nshow UI Root/UI_GainRewards\n" +
            "show UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_gold_Offset");

        Assert.Contains("Name  text=\"Daily Sign-in\"", Block(run, "UI Root/UI_ACTIVITY/UI_ActivityUI/ActivityWindow/ActivityList"));
        Assert.Contains("Count  text=\"5\"", Block(run, sign + "SignCount"));                       // days signed (120 reply)
        Assert.Contains("SignItem  sprite=2001", Block(run, sign + "ScrollView/DragScroll2/SignButton1"));   // day 6: sign_config
        string package = Block(run, sign + "SignPackage");
        Assert.Contains("CondLable  text=\"5/5\"", package);                                      // total days / first step of total_award
        Assert.Contains("Icon  sprite=3001", package);
        // "<- N " with a trailing space matches request N only, not a longer number that starts
        // with the same digits.
        Assert.Contains("<- 121 ", run.Server);                                                 // sign today (an empty request)
        string today = Block(run, "UI Root/UI_GainRewards");
        Assert.Contains("Name  text=\"Iron\"", today);                                             // day 6's reward: iron x6
        Assert.Contains("Count  text=\"6\"", today);
        Assert.Contains("<- 122 ", run.Server);
        // The second GainRewards show holds the total reward; 2000 is printed in thousands as 2k.
        Assert.Contains("Count  text=\"2k\"", Block(run, "UI Root/UI_GainRewards", true));         // the total reward: 2000 gold
        // 12000 is the login's 10000 gold plus the 2000 from the total reward; the day's iron adds
        // no gold.
        Assert.Contains("Label  text=\"12000\"", Block(run, "UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_gold_Offset"));
    }

    [Fact]
    public void TasksListClaimAFinishedQuestAndTheDailyRewards()
    {
        string task = "UI Root/UI_TASK/UI_TaskUI/TaskWindow/";
        string gained = "UI Root/UI_GainRewards/UI_GainRewards/Window/Panel/Grid";
        // Claims quest 011 on the main tab, switches to the daily tab, and claims its 011 entry.
        // It then presses one-key claim and reads the gold label.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_task\nwait 1\nshow " + task + "TaskPanel\n" +
            "click " + task + "TaskPanel/Grid/011/Get\nwait 1\nshow " + gained + "\n" +
            "click " + task + "DailyTaskButton\nwait 1\nshow " + task + "TaskPanel\n" +
            "click " + task + "TaskPanel/Grid/011/Get\nwait 1\nshow " + gained + "\n" +
            "click " + task + "OneKeyGet\nwait 1\nshow UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_gold_Offset");

        // The first TaskPanel show is the main tab; the daily tab is read with last=true below.
        string main = Block(run, task + "TaskPanel");
        // The newline after "011" keeps the check from matching a child whose name only starts
        // with 011.
        Assert.Contains("011\n", main);                                              // finished: "0" + listID+10 (quest_config)
        Assert.Contains("Name  text=\"Reach level 10\"", main);
        Assert.Contains("Count  text=\"1/2\"", main);                               // unfinished: count from the 400 reply
        // Clicking the finished cell 011 sends quest id 10101.
        Assert.Contains("C0401_QuestAwardReqMessage {\"questId\":10101}", run.Server);
        Assert.Contains("Count  text=\"800\"", Block(run, gained));                 // the quest's reward from quest_config
        string daily = Block(run, task + "TaskPanel", true);
        Assert.Contains("Name  text=\"Win 3 battles\"", daily);
        Assert.Contains("Count  text=\"0/1\"", daily);
        // The daily tab's cell 011 sends daily id 1.
        Assert.Contains("C0421_DailyAwardReqMessage {\"dailyId\":1}", run.Server);
        Assert.Contains("Count  text=\"300\"", Block(run, gained, true));           // daily_config's reward
        // One-key claim sends request 422, checked only by its number.
        Assert.Contains("<- 422 ", run.Server);                                      // one-key claim of the daily rewards
        Assert.Contains("Label  text=\"10300\"", Block(run, "UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_gold_Offset"));
    }

    [Fact]
    public void RechargeFirstPayVipGiftAndTheVipPromptWithTheBillingUnpaid()
    {
        string recharge = "UI Root/UI_RECHARGE/UI_RechargeUI/RechargeWindow/";
        string diamonds = "UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_diamond_Offset";
        // First-charge panel, then its button to the recharge window, a pay attempt, the VIP
        // privilege page and its gift. The window is then closed and sign-in is tried from the
        // activity page, which should raise the VIP prompt, whose button leads back to the VIP
        // page.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopRight/Top/Panel/1802\nwait 1\nshow UI Root/UI_FIRSTPAY\n" +        // first charge
            "click UI Root/UI_FIRSTPAY/UI_ActiveFirstPay/Button\nwait 1\nshow " + recharge + "ScrollView\n" +
            "click " + recharge + "ScrollView/Grid/10000\nwait 1\nshow " + diamonds + "\n" +                      // pay: unpaid
            "click " + recharge + "PrivilegeButton\nwait 1\nshow " + recharge + "VipPrivilege/VipInfo\n" +
            "click " + recharge + "VipPrivilege/VipInfo/VipBtn\nwait 1\nshow UI Root/UI_GainRewards/UI_GainRewards/Window/Panel/Grid\n" +
            "show " + diamonds + "\nclick " + recharge + "CloseRecharge\nwait 1\n" +
            MenuActivities + "click " + Page + "UI_ActiveSignUI/SignWindow/SignButton\nwait 1\nshow UI Root/UI_VIPPROMPT\n" +
            "click UI Root/UI_VIPPROMPT/UI_VIPPromptUI/VIPPromptWindow/VIPPromptButton\nwait 1\nshow " + recharge + "VipPrivilege/VipInfo",
            dir =>
            {
                // the menu function of the first charge answers its gift; today is a VIP 2 double day, signed once already
                File.WriteAllText(Path.Combine(dir, "1453.json"), "[{\"cmd\": -1302, \"type\": \"operate_active.C1302_FirstPayInfoRespMessage\", " +
                    "\"fields\": {\"status\": 2, \"minGold\": 60, \"condAwards\": {\"condValue\": 60, " +
                    "\"attrList\": [{\"attriType\": 4, \"attriValue\": 100}], \"goodsList\": [{\"goodsId\": 3001, \"num\": 5}]}}}]");
                string sign = Path.Combine(dir, "0120.json");
                // Status 1 with 3 days turns the default "status 0, days 5" sign state into the
                // already-signed one the comment above describes.
                File.WriteAllText(sign, File.ReadAllText(sign).Replace("\"status\": 0, \"days\": 5", "\"status\": 1, \"days\": 3"));
            });

        string firstPay = Block(run, "UI Root/UI_FIRSTPAY");
        Assert.Contains("Icon  sprite=3001", firstPay);                                   // the gift from the 1302 reply
        Assert.Contains("Number  text=\"100\"", firstPay);
        string prices = Block(run, recharge + "ScrollView");
        Assert.Contains("GoodsExplain  text=\"60 diamonds\"", prices);                   // the 850 reply's price list
        Assert.Contains("GoodsExplain  text=\"980 diamonds\"", prices);
        // The pay click logs an unpaid order in the player log instead of adding diamonds.
        Assert.Contains("no payment on this machine: order order-1 not paid", run.Player);   // the billing stand-in
        // Diamonds stay at 100 after the pay attempt.
        Assert.Contains("Label  text=\"100\"", Block(run, diamonds));                     // no diamonds came
        string vip = Block(run, recharge + "VipPrivilege/VipInfo");
        // The child named 0 holds the first privilege line for VIP 1.
        Assert.Contains("0  text=\"Gold hand 6 times a day\"", vip);                    // vip_config privilege, VIP 1 (800 push)
        Assert.Contains("VipRealValue  text=\"30\"", vip);
        Assert.Contains("VipBtn  sprite=BuleButton", vip);
        Assert.Contains("C0801_VipGiftReqMessage {\"level\":1}", run.Server);
        Assert.Contains("Count  text=\"5k\"", Block(run, "UI Root/UI_GainRewards/UI_GainRewards/Window/Panel/Grid"));
        // 70 is the 100 held less the 30 shown as VipRealValue; last=true reads the show taken
        // after the gift.
        Assert.Contains("Label  text=\"70\"", Block(run, diamonds, true));
        // Signing on a day that needs VIP 2 with VIP 1 opens the VIP prompt, and no sign request
        // is sent.
        Assert.Contains("CurrentLevel  text=\"1\"", Block(run, "UI Root/UI_VIPPROMPT"));   // VIP 1 < the day's VIP 2
        Assert.DoesNotContain("<- 121 ", run.Server);
        // The VIP page reached from the prompt shows the gift button with the button_hui sprite,
        // now that the gift is taken.
        Assert.Contains("VipBtn  sprite=button_hui", Block(run, recharge + "VipPrivilege/VipInfo", true));   // the prompt leads to the VIP page
    }

    [Fact]
    public void TargetRewardsShowTheTargetsAndClaimAReachedOne()
    {
        string page = Page + "UI_ActiveTargetReward/PanelPage/";
        // Entry 1 is the target reward activity; Package/0 is its first, reached target.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + Activity(1) + "show " + page + "SubPanelPage/Package\n" +
            "show " + page + "TitleText\nclick " + page + "SubPanelPage/Package/0/GetReward\nwait 1\nshow " + Gained);

        Assert.Contains("C1301_OperateActiveDetailReqMessage {\"activeId\":102}", run.Server);
        Assert.Contains("text=\"Reach the targets\"", Block(run, page + "TitleText"));   // the 1441 reply
        string targets = Block(run, page + "SubPanelPage/Package");
        Assert.Contains("CondLable  text=\"Lord level 10(10/10)\"", targets);
        // An unreached current value is wrapped in [ff0000]...[-] color tags; a reached one
        // (10/10) is plain.
        Assert.Contains("CondLable  text=\"Lord level 20([ff0000]10[-]/20)\"", targets);
        Assert.Contains("Number  text=\"1.5k\"", targets);
        // Package child 0 sends condIndex 1: the condition index is the child's position plus one.
        Assert.Contains("C1329_TargetRewardReqMessage {\"activeId\":102,\"targetId\":1,\"condIndex\":1}", run.Server);
        Assert.Contains("Count  text=\"1.5k\"", Block(run, Gained));
    }

    [Fact]
    public void DiscountsShowTheOffersAndBuyOne()
    {
        string page = Page + "UI_ActiveDiscount/PanelPage/";
        // The discount replies come from tests/ActivityReplies/discount.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + Activity(2) + "show " + page + "SubPanelPage/Package\n" +
            "click " + page + "SubPanelPage/Package/0/GetReward\nwait 1\nshow " + Gained, Replies("discount"));

        Assert.Contains("C1301_OperateActiveDetailReqMessage {\"activeId\":103}", run.Server);
        string offers = Block(run, page + "SubPanelPage/Package");
        Assert.Contains("CondDescLable  text=\"Iron pack\"", offers);                    // the 1338 reply's offers
        Assert.Contains("CondLable  text=\"20\"", offers);                              // its price in diamonds
        Assert.Contains("CondLable  text=\"1/3\"", offers);                             // the other's progress
        // Child 0 again sends index 1, with an empty param.
        Assert.Contains("C1339_OperateDiscountRewardReqMessage {\"activeId\":103,\"index\":1,\"param\":\"\"}", run.Server);
        Assert.Contains("Count  text=\"8\"", Block(run, Gained));
    }

    [Fact]
    public void WorldFallAndDoubleGoldShowTheServersNotices()
    {
        string page = Page + "UI_ActiveWorldFall/PanelPage";
        // Two separate runs, each with its own replies. The world fall and the double gold
        // activity both fill the same UI_ActiveWorldFall page, so both read one path.
        GameRun.Result fall = GameRun.Play(GameRun.ToMainCity + Activity(3) + "show " + page, Replies("worldfall"));
        GameRun.Result gold = GameRun.Play(GameRun.ToMainCity + Activity(4) + "show " + page, Replies("doublegold"));

        Assert.Contains("C1301_OperateActiveDetailReqMessage {\"activeId\":104}", fall.Server);
        Assert.Contains("TitleText  text=\"Treasure falls from the sky\"", Block(fall, page));     // the 1336 reply
        Assert.Contains("ActivityContent  text=\"Battles on the world map drop extra chests\"", Block(fall, page));
        Assert.Contains("C1301_OperateActiveDetailReqMessage {\"activeId\":105}", gold.Server);
        Assert.Contains("TitleText  text=\"Double gold\"", Block(gold, page));                     // the 1345 reply
        Assert.Contains("ActivityContent  text=\"Gold from battles is doubled this weekend\"", Block(gold, page));
    }

    [Fact]
    public void PropExchangeRefusesWithTooFewGoodsAndExchangesWithEnough()
    {
        string page = Page + "UI_ActiveCollectPropExchange/PanelPage/";
        // Shows the held goods and the trades. Trade 1 is clicked with too few goods and refused
        // by the client, then trade 0 is exchanged.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + Activity(5) + "show " + page + "Goods\nshow " + page + "SubPanelPage/Grid\n" +
            "click " + page + "SubPanelPage/Grid/1/GetReward\nwait 0.5\nshow UIRoot4\n" +                 // 20 bread asked, 3 held
            "click " + page + "SubPanelPage/Grid/0/GetReward\nwait 1\nshow " + Gained, Replies("exchange"));

        Assert.Contains("Number  text=\"X5\"", Block(run, page + "Goods"));             // iron held (login's goods)
        string trades = Block(run, page + "SubPanelPage/Grid");
        Assert.Contains("GoldsNum  text=\"5\"", trades);                                 // the 1334 reply's costs
        Assert.Contains("GoldsNum  text=\"20\"", trades);
        Assert.Contains("Number  text=\"3k\"", trades);
        // The refusal is a popup clone under UIRoot4; only its existence is checked, not its text.
        Assert.Contains("UI_PopMsgUI(Clone)  text=", Block(run, "UIRoot4"));             // the exchange code's own refusal
        // Trade 1 would send lay 2; trade 0 sends lay 1, again the position plus one.
        Assert.DoesNotContain("\"lay\":2", run.Server);
        Assert.Contains("C1335_OperateExchangeReqMessage {\"activeId\":106,\"lay\":1}", run.Server);
        Assert.Contains("Count  text=\"2\"", Block(run, Gained));
    }

    [Fact]
    public void GrowthFundIsBoughtAndPaysOutAReachedLevel()
    {
        string page = Page + "UI_ActiveGrowFund/PanelPage/";
        // Shows the fund steps and description, buys the fund, and claims its first step before
        // reading the diamonds.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + Activity(6) + "show " + page + "SubPanelPage/FundPackage\n" +
            "show " + page + "CondDesc\nclick " + page + "InvestmentPanel/InvestmentButton\nwait 1\n" +
            "click " + page + "SubPanelPage/FundPackage/0/GetReward\nwait 1\n" +
            "show UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_diamond_Offset", Replies("growthfund"));

        string fund = Block(run, page + "SubPanelPage/FundPackage");
        Assert.Contains("CondDescLable  text=\"Level 10\"", fund);                      // the 1312 reply's steps
        Assert.Contains("DiamondsNum  text=\"500\"", fund);
        Assert.Contains("text=\"Buy once, get diamonds at levels 10 and 20\"", Block(run, page + "CondDesc"));
        Assert.Contains("<- 1316 ", run.Server);                                          // bought (VIP 1 >= the fund's VIP 1)
        // The claim names its step by condValue 10, the level, not by an index.
        Assert.Contains("C1313_GrowFundRewardReqMessage {\"activeId\":107,\"condValue\":10}", run.Server);
        Assert.Contains("Label  text=\"240\"", Block(run, "UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_diamond_Offset"));
    }

    [Fact]
    public void TheSignTotalRewardBeforeEnoughDaysAndABoughtGrowthFundsBuyButtonRefuseClicks()
    {
        string sign = Page + "UI_ActiveSignUI/SignWindow/SignPackage";
        string fund = Page + "UI_ActiveGrowFund/PanelPage/";
        // Shows and clicks the sign total reward, then opens entry 6 (the growth fund) and
        // switches tabs. It shows the buy panel, clicks its button, and shows the fund page again.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + MenuActivities + "show " + sign + "\nclick " + sign + "/GetReward\nwait 1\n" +
            "click UI Root/UI_ACTIVITY/UI_ActivityUI/ActivityWindow/ActivityList/Panel/6\nwait 1\nclick " + fund + "SwitchButton\nwait 1\nshow " + fund + "MyBuyPanel\n" +
            "click " + fund + "MyBuyPanel/MyBuyButton\nwait 1\nshow " + fund, dir =>
            {
                // The growth fund replies are copied first, so the edit of 1301.json below works
                // on the copied file and is not overwritten.
                Replies("growthfund")(dir);                                                      // signed 3 days of 5; the fund bought
                string sign120 = Path.Combine(dir, "0120.json"), fund1301 = Path.Combine(dir, "1301.json");
                // Both days and totalDays drop to 3, under the first total step's 5 days.
                File.WriteAllText(sign120, File.ReadAllText(sign120).Replace("\"days\": 5", "\"days\": 3").Replace("\"totalDays\": 5", "\"totalDays\": 3"));
                // buyState 1 marks the fund as already bought.
                File.WriteAllText(fund1301, File.ReadAllText(fund1301).Replace("\"buyState\": 0", "\"buyState\": 1"));
            });

        string total = Block(run, sign);
        // The label reads days held over the step's 5 even though the step is not reached.
        Assert.Contains("CondLable  text=\"3/5\"", total);                                // total_award's first step: 5 days
        Assert.Contains("GetReward  sprite=button_hui", total);
        // The player log names each click refused because its collider is disabled; here the sign
        // total's GetReward button.
        Assert.Contains("refused (its collider is disabled): " + sign + "/GetReward", run.Player);
        Assert.DoesNotContain("<- 122 ", run.Server);
        Assert.Contains("Bg  sprite=GrowFund_HasBuy", Block(run, fund + "MyBuyPanel"));    // the welfare tab's buy button, bought
        string after = Block(run, fund);
        Assert.Contains("refused (its collider is disabled): " + fund + "MyBuyPanel/MyBuyButton", run.Player);
        // After the refused buy click the page still shows the welfare tab's package and not the
        // fund's.
        Assert.Contains("WelfatePackage", after);                                            // still the welfare tab
        Assert.DoesNotContain("FundPackage", after);
    }

    [Fact]
    public void FlashSaleSendsTooFewDiamondsToThePromptAndBuysWithEnough()
    {
        string page = Page + "UI_ActiveLimitTimePromotion/PanelPage/SubPanelPage/PromotionPackage/";
        // Item 1 asks 300 diamonds with 100 held and should open the diamond prompt; item 0 is
        // then bought.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + Activity(7) + "show " + page + "1\n" +
            "click " + page + "1/GetReward\nwait 1\nshow UI Root/UI_DIAMONDPROMPT\n" +           // 300 diamonds asked, 100 held
            "click " + page + "0/GetReward\nwait 1\nshow UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_diamond_Offset",
            Replies("flashsale"));

        string bread = Block(run, page + "1");
        Assert.Contains("GoodsName  text=\"Bread\"", bread);                            // the 1330 reply's goods and prices
        Assert.Contains("Price  text=\"500\"", bread);
        Assert.Contains("Price  text=\"300\"", bread);
        // The prompt shows the diamonds held (100) in CurrentLevel.
        Assert.Contains("CurrentLevel  text=\"100\"", Block(run, "UI Root/UI_DIAMONDPROMPT"));   // the shortage prompt, no request
        // Item 1 would send commodityId 2; only item 0's commodityId 1 is sent.
        Assert.DoesNotContain("\"commodityId\":2", run.Server);
        Assert.Contains("C1331_LimitPromoteBuyReqMessage {\"activeId\":108,\"commodityId\":1}", run.Server);
        Assert.Contains("Label  text=\"50\"", Block(run, "UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_diamond_Offset"));
    }

    [Fact]
    public void FlashSaleWithAVipAndALevelConditionBuysOncePerClick()
    {
        string page = Page + "UI_ActiveLimitTimePromotion/PanelPage/SubPanelPage/PromotionPackage/";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + Activity(7) + "click " + page + "0/GetReward\nwait 1", dir =>
            {
                Replies("flashsale")(dir);
                // Replaces the empty condAttrs of the entry ending in curServerBuyNum 0 with two
                // conditions of value 0 and 10. Per the comment, these are VIP 0 and level 10,
                // both met here.
                File.WriteAllText(Path.Combine(dir, "1301.json"), File.ReadAllText(Path.Combine(dir, "1301.json"))   // VIP 0 and level 10 asked: both met
                    .Replace("\"condAttrs\": [], \"curServerBuyNum\": 0}", "\"condAttrs\": [{\"attriType\": 17, \"attriValue\": 0}, {\"attriType\": 8, \"attriValue\": 10}], \"curServerBuyNum\": 0}"));
            });

        Assert.Contains("C1331_LimitPromoteBuyReqMessage {\"activeId\":108,\"commodityId\":1}", run.Server);
        // Exactly one 1331 request for one click, so meeting several conditions does not buy
        // twice.
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(run.Server, "<- 1331 "));
    }

    [Fact]
    public void SlotMachineShowsTheReelsAndSpinsAFreeTurn()
    {
        string page = Page + "UI_ActiveSlotMachine/PanelPage/Tigermachine/";
        // The spin is given three seconds before the Start button is read again.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + Activity(8) + "show " + page + "Vertical1\nshow " + page + "Start\n" +
            "click " + page + "Start\nwait 3\nshow " + page + "Start\n" +
            "show UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_diamond_Offset", Replies("slot"));

        string reel = Block(run, page + "Vertical1");
        Assert.Contains("sprite=5", reel);                                                 // the 1320 reply's icons
        Assert.Contains("ItemNum  text=\"500\"", reel);
        Assert.Contains("remainFreeNum  text=\"3\"", Block(run, page + "Start"));
        Assert.Contains("<- 1321 ", run.Server);                                          // the spin
        // last=true reads the Start show after the spin; the free turns drop from 3 to 2.
        Assert.Contains("remainFreeNum  text=\"2\"", Block(run, page + "Start", true));  // one free turn used (1321 result 1)
        Assert.Contains("Label  text=\"110\"", Block(run, "UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset/MainUI_diamond_Offset"));
    }

    [Fact]
    public void LuckWheelShowsItsPrizesAndTurnsTenTimes()
    {
        string wheel = "UI Root/UI_ZhuanPan/UI_ActiveZhuanPan/";
        // With the luck wheel replies, the bar's first button opens the wheel instead of the shop;
        // MenuShop clicks that button whatever it opens.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + MenuShop + "show " + wheel + "GoodsItem/1\nshow " + wheel + "ButtonTen\n" +
            "show " + wheel + "ButtonShop\nclick " + wheel + "ButtonTen\nwait 3\nshow " + Gained,
            Replies("luckwheel"));                                                          // the bar's only button: the wheel

        // The wheel's menu function is 110, where the shop's was 29.
        Assert.Contains("C1453_MenuFuncReqMessage {\"menuId\":110}", run.Server);
        string prize = Block(run, wheel + "GoodsItem/1");
        Assert.Contains("Icon  sprite=2001", prize);                                       // the 1348 reply's prizes
        Assert.Contains("Label  text=\"2\"", prize);
        Assert.Contains("Consume  text=\"90\"", Block(run, wheel + "ButtonTen"));          // ten turns' price
        Assert.Contains("JiFen  text=\"35\"", Block(run, wheel + "ButtonShop"));
        // ButtonTen sends num 10.
        Assert.Contains("C1349_LuckWheelTurnReqMessage {\"activeId\":110,\"num\":10}", run.Server);
        Assert.Contains("Count  text=\"1k\"", Block(run, Gained));                        // the prizes won (1349)
    }

    [Fact]
    public void GoldenEggsShowTheEggsAndSmashOne()
    {
        string eggs = "UI Root/UI_Egg/UI_Eggs";
        // Shows the egg panel, smashes egg 1, and reads the day's count and the effect. It then
        // taps the effect background to reach the rewards.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + MenuShop + "show " + eggs + "\n" +
            "click " + eggs + "/Egg1/NotOpen\nwait 2\nshow " + eggs + "/Count4\nshow " + eggs + "/Effect\n" +
            "click " + eggs + "/EffectBG\nwait 1\nshow " + Gained, Replies("eggs"));

        string panel = Block(run, eggs);
        Assert.Contains("Title  text=\"Smash the golden eggs\"", panel);                 // the 1346 reply
        Assert.Contains("Count  text=\"2\"", panel);                                     // hammers left
        Assert.Contains("Count3  text=\"50\"", panel);                                   // a smash's price
        Assert.Contains("BeiShu  sprite=ICON_3B", panel);                                  // egg 2 already smashed (x3)
        // Egg1 sends pos 1; the two seconds of wait cover the hammer's swing before the request.
        Assert.Contains("C1347_GoldEggSmashReqMessage {\"activeId\":111,\"pos\":1}", run.Server);   // after the hammer's swing
        Assert.Contains("text=\"420\"", Block(run, eggs + "/Count4"));                   // today's 120 + the 300 won
        // The smashed egg shows the x6 sprite.
        Assert.Contains("BeiShu  sprite=ICON_6B", Block(run, eggs + "/Effect"));
        Assert.Contains("Count  text=\"300\"", Block(run, Gained));
    }

    [Fact]
    public void SevenDayTargetsShowTheDaysClaimATargetOfEachOpenDayAndRefuseALockedDay()
    {
        string window = "UI Root/UI_SERVENTARGET/UI_ActivityServenTarget/ActivityWindow/";
        string page = window + "ActivityPage/UI_ActiveTargetPage/PanelPage/";
        // The "#N" suffix picks among same-named clone buttons; #3 is day 3 and #2 day 2 in the
        // checks below.
        string day = "click " + window + "ActivityList/Panel/UI_ActivityListButton(Clone)#";
        // Reads the days, tabs and targets, and claims day 1's first target, closing its reward
        // popup. It picks day 3 and claims its first target, then clicks locked day 2 and shows
        // the targets again.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + MenuShop + "show " + window + "ActivityList\nshow " + page + "PageTab\n" +
            "show " + page + "SubPanelPage/Package\nclick " + page + "SubPanelPage/Package/0/GetReward\nwait 1\nshow " + Gained + "\n" +
            "click UI Root/UI_GainRewards/UI_GainRewards/Window/Small/OK\nwait 1\n" +
            day + "3\nwait 1\nclick " + page + "SubPanelPage/Package/0/GetReward\nwait 1\n" +
            day + "2\nwait 1\nshow " + page + "SubPanelPage/Package", Replies("sevenday"));   // the bar's only button

        Assert.Contains("C1453_MenuFuncReqMessage {\"menuId\":112}", run.Server);
        string days = Block(run, window + "ActivityList");
        Assert.Contains("Name  text=\"Day 1\"", days);                                   // the 1328 reply's days
        // The exact text, with its indentation, pins day 2's empty Date and its LockBG child right
        // after the name.
        Assert.Contains("Name  text=\"Day 2\"\n      Date  text=\"\"\n      LockBG", days);   // day 2 not open yet
        Assert.Contains("Tab  text=\"Battles\"", Block(run, page + "PageTab"));
        string targets = Block(run, page + "SubPanelPage/Package");
        Assert.Contains("CondLable  text=\"Lord level 10(10/10)\"", targets);
        Assert.Contains("CondLable  text=\"Lord level 15([ff0000]10[-]/15)\"", targets);
        Assert.Contains("C1329_TargetRewardReqMessage {\"activeId\":112,\"targetId\":1,\"condIndex\":1}", run.Server);
        Assert.Contains("Count  text=\"1k\"", Block(run, Gained));
        // Day 2's click was refused, so the last Package show still lists day 3's targets.
        string third = Block(run, page + "SubPanelPage/Package", true);                     // day 3 chosen; day 2's click refused
        Assert.Contains("CondLable  text=\"Win 3 battles(3/3)\"", third);
        Assert.DoesNotContain("Lord level", third);
        // Day 3's first target sends targetId 3 with condIndex 1.
        Assert.Contains("C1329_TargetRewardReqMessage {\"activeId\":112,\"targetId\":3,\"condIndex\":1}", run.Server);
        Assert.Contains("refused (its collider is disabled): " + window + "ActivityList/Panel/UI_ActivityListButton(Clone)#2", run.Player);
    }

    [Fact]
    public void TarotIsReachedFromAGoodsSourcePlaysAndGathers()
    {
        string tarot = "UI Root/UI_TarotGame/UI_TarotCards/";
        // The first goods icon of the exchange page opens its sources, and the first source opens
        // tarot. The game plays, tries a change without enough diamonds, and gathers.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + Activity(5) +
            "click " + Page + "UI_ActiveCollectPropExchange/PanelPage/Goods/GoodsBg0\nwait 1\nshow UI Root/UI_Source\n" +   // where tarot dust comes from
            "click UI Root/UI_Source/UI_Source/Content/ScrollView/Grid/0\nwait 1\nshow " + tarot + "Describe\n" +
            "click " + tarot + "PlayButton\nwait 2\nshow " + tarot + "Result\n" +
            "click " + tarot + "Result/ChangeButton\nwait 1\nshow UI Root/UI_DIAMONDPROMPT\n" +            // 500 diamonds asked, 100 held
            "click " + tarot + "Result/DoneButton\nwait 1\nshow " + tarot + "Describe", Replies("tarot"));

        string source = Block(run, "UI Root/UI_Source");
        Assert.Contains("Name  text=\"Tarot Dust\"", source);                          // goods_material's source text
        Assert.Contains("BulidingName  text=\"Tarot\"", source);
        // Opening tarot sends request 2050, whose reply gives the 0 / 3 count.
        Assert.Contains("<- 2050 ", run.Server);
        Assert.Contains("Count  text=\"0 / 3\"", Block(run, tarot + "Describe"));        // the 2050 reply
        string result = Block(run, tarot + "Result");
        Assert.Contains("Card0  sprite=Tarot3", result);                                  // the cards dealt (2051's answer)
        Assert.Contains("Num  text=\"*2500\"", result);
        Assert.Contains("DiamondsNum  text=\"500\"", result);
        Assert.Contains("CurrentLevel  text=\"100\"", Block(run, "UI Root/UI_DIAMONDPROMPT"));
        // The change costs 500 with 100 held, so the diamond prompt opens and 2052 is never sent.
        Assert.DoesNotContain("<- 2052 ", run.Server);                                   // no change asked of the server
        Assert.Contains("<- 2053 ", run.Server);
        // After gathering (2053) the count goes from 0 / 3 to 1 / 3.
        Assert.Contains("Count  text=\"1 / 3\"", Block(run, tarot + "Describe", true));
    }

    [Fact]
    public void TarotChangeTurnsTheChangedCardsFaceUp()
    {
        string tarot = "UI Root/UI_TarotGame/UI_TarotCards/";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + Activity(5) +
            "click " + Page + "UI_ActiveCollectPropExchange/PanelPage/Goods/GoodsBg0\nwait 1\n" +
            "click UI Root/UI_Source/UI_Source/Content/ScrollView/Grid/0\nwait 1\n" +
            "click " + tarot + "PlayButton\nwait 2\nclick " + tarot + "Result/ChangeButton\nwait 5\nshow " + tarot + "Result/Cards", dir =>
        {
            Replies("tarot")(dir);
            // changeFee becomes 0 so the change is affordable. The same text is used as the 2052
            // reply with the deal's cards replaced.
            string deal = File.ReadAllText(Path.Combine(dir, "2051.json")).Replace("\"changeFee\": 500", "\"changeFee\": 0");
            File.WriteAllText(Path.Combine(dir, "2051.json"), deal);
            // The cards [3, 7, 7, 1, 9] become [4, 2, 6, 1, 5]. Only position 3 keeps its value 1;
            // position 4 goes from 9 to 5, so Card4 shows Tarot5.
            File.WriteAllText(Path.Combine(dir, "2052.json"), deal.Replace("[3, 7, 7, 1, 9]", "[4, 2, 6, 1, 5]"));
        });

        string cards = Block(run, tarot + "Result/Cards");
        Assert.Contains("<- 2052 ", run.Server);
        Assert.Contains("Card4  sprite=Tarot5", cards);                                  // card 3 (the bull, 1) is kept, 0-2 and 4 turn
    }

    [Fact]
    public void GoldenMinerIsReachedFromAGoodsSourceCatchesGoldReportsTheRoundAndLaysTheGoldOutAgain()
    {
        string miner = "UI Root/UI_GoldenMinerGame/GoldenMinerGame/";
        // Starts a round, taps at 1.27 s and shows the rope a second later. It taps again, waits
        // 12 s and shows the game, waits 46.5 s more and shows it again, and reads the reward. It
        // then closes the popup and starts and taps a second round.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + Activity(5) +
            "click " + Page + "UI_ActiveCollectPropExchange/PanelPage/Goods/GoodsBg0\nwait 1\nshow UI Root/UI_Source\n" +   // where gold nuggets come from
            "click UI Root/UI_Source/UI_Source/Content/ScrollView/Grid/0\nwait 1\nshow " + miner + "StartObj\n" +
            "click " + miner + "StartObj/StartButton\nwait 1.27\ntap 100 100\nwait 1\nshow " + miner + "Game/Rope\n" +   // 1.27 s in, the swinging rope hangs straight down
            "tap 100 100\nwait 12\nshow " + miner + "Game\nwait 46.5\nshow " + miner + "Game\nwait 3\nshow " + Gained + "\n" +
            "click UI Root/UI_GainRewards/UI_GainRewards/Window/Small/OK\nwait 1\n" +                                      // the start button again
            "click " + miner + "StartObj/StartButton\nwait 1.27\ntap 100 100\nwait 1\nshow " + miner + "Game/Rope", Replies("goldminer"));

        string source = Block(run, "UI Root/UI_Source");
        Assert.Contains("Name  text=\"Gold Nugget\"", source);                         // goods_material's source text
        Assert.Contains("BulidingName  text=\"Gold Mine\"", source);
        Assert.Contains("http <- 931 ", run.Server);                                      // the mine's panel opens the game
        Assert.Contains("StartButton", Block(run, miner + "StartObj"));
        // The rope's Hook shows hook_close with BigHj right below it, meaning the big gold is
        // caught on the hook.
        Assert.Contains("Hook  sprite=hook_close\n      BigHj", Block(run, miner + "Game/Rope"));   // the tap dropped the hook onto the gold
        string caught = Block(run, miner + "Game");
        Assert.Contains("ShowGold  text=\"500\"", caught);                              // big gold: prop_config's 500
        // By this show 1.27 + 1 + 12 = 14.27 s of the round have passed, so 60 − 14.27 = 45.73
        // left is shown as 45s.
        Assert.Contains("Time  text=\"45s\"", caught);                                  // a round's 60 s running down
        Assert.DoesNotContain("BigHj", caught);
        // Another 46.5 s brings the round to 60.77 s, past its 60, so time is up and the label
        // reads 0s.
        string over = Block(run, miner + "Game", true);
        Assert.Contains("TimeEndDesc  text=\"Time is up\"", over);
        Assert.Contains("Time  text=\"0s\"", over);
        // The round's end sends the one caught prop, id 1, with num 1.
        Assert.Contains("C0932_GoldenMinerOverReqMessage {\"propList\":[{\"id\":1,\"num\":1,\"limit\":0}]}", run.Server);   // one caught
        Assert.Contains("Count  text=\"500\"", Block(run, Gained));                    // 932 answered: the round's gold
        // "http <- 931 " counts only the http request. One comes from the first opening and one
        // from the popup's OK, which brings the start button back.
        Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(run.Server, "http <- 931 ").Count);   // and the panel again
        Assert.Contains("Hook  sprite=hook_close\n      BigHj", Block(run, miner + "Game/Rope", true));   // the next round lays the gold out again
    }

    [Fact]
    public void TimeLimitedDrawShowsThePanelSendsTooFewDiamondsToThePromptAndDrawsFree()
    {
        string draw = "UI Root/UI_LimitLottery/UI_TimeLimitActivity";
        // With the lottery replies the bar's first button opens the draw. Ten draws are tried
        // without enough diamonds, then one free draw is made.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + MenuShop + "show " + draw + "\n" +   // the bar's only button: the draw
            "click " + draw + "/Play10Button\nwait 1\nshow UI Root/UI_DIAMONDPROMPT\n" +              // 450 diamonds asked, 100 held
            "click " + draw + "/PlayButton\nwait 3\nshow " + draw + "/ReceiveAward\nshow " + draw + "/FreeTime", Replies("lottery"));

        Assert.Contains("C1453_MenuFuncReqMessage {\"menuId\":113}", run.Server);
        string panel = Block(run, draw);
        Assert.Contains("ActiveName  text=\"Limited hero draw\"", panel);                 // the 1317 reply
        Assert.Contains("MyScore  text=\"30\"", panel);
        Assert.Contains("Cost10  text=\"x450\"", panel);
        Assert.Contains("FreeTime  text=\"免费\"", panel);
        Assert.Contains("Name  text=\"Alice\"", panel);                                   // the points ranking
        Assert.Contains("Des  text=\"第[ff0000]2-10[ffffff]名，且积分达到[ffd000]50[ffffff]分", panel);
        Assert.Contains("0  sprite=8023_1", panel);                                         // 10 points' reward already taken
        Assert.Contains("CurrentLevel  text=\"100\"", Block(run, "UI Root/UI_DIAMONDPROMPT"));
        // The 450-diamond ten draw sends no num 10 request.
        Assert.DoesNotContain("\"num\":10", run.Server);
        // The expected text stops before the closing brace, so later fields of the request are not
        // pinned.
        Assert.Contains("C0600_DrawCardDrawReqMessage {\"id\":7,\"num\":1,\"moduleType\":2,\"param\":113", run.Server);
        Assert.Contains("AwardName  text=\"Iron x3\"", Block(run, draw + "/ReceiveAward"));   // the 600 reply's draw
        Assert.Contains("text=\"23时59分钟后免费\"", Block(run, draw + "/FreeTime"));      // its free-draw cooldown
    }

    [Fact]
    public void TooLittleGoldToStrengthenOpensTheGoldSourcesAndSendsNothing()
    {
        string hero = "UI Root/UI_HERO/UI_HeroUI/Props/";
        // Opens the hero screen, picks equipment slot 0, and presses strengthen with only 10 gold.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_hero\nwait 3\n" +
            "click " + hero + "Equips/0\nwait 1\nclick " + hero + "QiangHuaButton1\nwait 2\nshow UI Root/UI_Source", dir =>
            {
                string login = Path.Combine(dir, "0101.json");
                // The login's gold attribute (type 5) goes from 10000 to 10.
                File.WriteAllText(login, File.ReadAllText(login).Replace("{\"attriType\": 5, \"attriValue\": 10000}", "{\"attriType\": 5, \"attriValue\": 10}"));
            });

        string prompt = Block(run, "UI Root/UI_Source");
        Assert.Contains("Name  text=\"金币\"", prompt);                                     // gold (goods_coin 500000) and its sources
        Assert.Contains("Num  text=\"数量：10\"", prompt);
        Assert.Contains("BulidingName  text=\"Gold Mine\"", prompt);
        // No strengthen request 203 is sent; the gold source panel opens in its place.
        Assert.DoesNotContain("<- 203 ", run.Server);
    }

    [Fact]
    public void DiamondsRollInOpensFromTheBarRollsOnceAfterReopeningAndShowsTheWin()
    {
        string zsggl = "UI Root/UI_ZSGGL/UI_ZSGGL/";
        // Opens the roll from the bar, closes it, reopens it through MenuShop, and rolls once. It
        // waits four seconds before reading the reels and rewards.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + MenuShop + "show UI Root/UI_ZSGGL\n" +    // the bar's only button
            "click " + zsggl + "CloseButton\nwait 1\n" + MenuShop + "click " + zsggl + "PlayButton\nwait 4\nshow " + zsggl + "SlotMachine\nshow " + Gained, Replies("zsggl"));

        Assert.Contains("C1453_MenuFuncReqMessage {\"menuId\":114}", run.Server);
        string panel = Block(run, "UI Root/UI_ZSGGL");
        Assert.Contains("Num  text=\"100\"", panel);                                    // diamonds held, and the 1340 reply's price
        Assert.Contains("Num  text=\"[FFFFFF]50\"", panel);
        Assert.Contains("Value  text=\"99999\"", panel);
        Assert.Contains("1  text=\"Bob\"\n          Num  text=\"1200\"", panel);       // the latest winners
        Assert.Contains("Label  text=\"钻石滚滚来\"", panel);
        Assert.Contains("C1341_GoodLuckJoinReqMessage {\"activeId\":114}", run.Server);
        // Four 1453 requests in all: one for each of the two opens and two from the single roll.
        Assert.Equal(4, System.Text.RegularExpressions.Regex.Matches(run.Server, "<- 1453 ").Count);   // two opens, one roll's two
        string reels = Block(run, zsggl + "SlotMachine");
        // Each reel column's first child shows the stop digit; the 12345 result gives 1 on column
        // 0 and 5 on column 4.
        Assert.Contains("Column0\n    0  sprite=1", reels);                                // the reels stop on 12345 (1341)
        Assert.Contains("Column4\n    0  sprite=5", reels);
        Assert.Contains("Count  text=\"12.3k\"", Block(run, Gained));
    }

    [Fact]
    public void RushBuyOpensFromTheBarBetsOnASlotRefusesPastItsLimitAndExchangesPoints()
    {
        string rush = "UI Root/UI_QuanMinQiangGou/UI_QuanMinQiangGou/";
        string shop = rush + "ShopPanel/Scroll View/Grid/";
        // Opens the bet panel, sets it to max and bets, then tries again at the limit. It switches
        // to the second slot, opens the shop, exchanges item 0(Clone), and tries item 0 past its
        // limit.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + MenuShop + "show " + rush + "\n" +    // the bar's only button
            "click " + rush + "Goods/Button\nwait 1\nclick " + rush + "TouZhuPanel/ButtonMax\nwait 0.5\nshow " + rush + "TouZhuPanel\n" +
            "click " + rush + "TouZhuPanel/Button\nwait 1\nshow " + rush + "Goods\n" +
            "click " + rush + "Goods/Button\nwait 1\nshow UIRoot4\n" +                             // 5 of 5 bets placed
            "click " + rush + "Scroll View2/Table/Item(Clone)/Sprite\nwait 1\nshow " + rush + "Goods\n" +
            "click " + rush + "ButtonShop\nwait 1\nclick " + shop + "0(Clone)/Button\nwait 1\n" +   // exchanged to its limit
            "click " + shop + "0/Button\nwait 1\nshow " + shop + "0\nshow " + rush + "JiFen", Replies("rushbuy"));

        Assert.Contains("C1453_MenuFuncReqMessage {\"menuId\":115}", run.Server);
        Assert.Contains("C1432_RushDetailReqMessage {\"activeId\":115,\"batchId\":2}", run.Server);   // the 1431 reply's batch
        string panel = Block(run, rush);
        // The selected day tab, with its Select child, is the 1431 reply's batch named Tuesday.
        Assert.Contains("1\n        Select\n        Name  text=\"Tuesday\"", panel);
        Assert.Contains("Type  text=\"[00FF00]正在进行\"", panel);                         // the 1432 reply's slots: on now, to come
        Assert.Contains("Type  text=\"[FF0000]即将开始...\"", panel);
        Assert.Contains("Count  text=\"2/[40E0D0]5\"", panel);
        Assert.Contains("Icon  sprite=2001", panel);
        // With 2 of 5 bets already placed, max fills 5 − 2 = 3.
        Assert.Contains("Input  input=\"3\"", Block(run, rush + "TouZhuPanel"));             // the most left to bet
        Assert.Contains("C1433_RushBetReqMessage {\"activeId\":115,\"batchId\":2,\"groupId\":1,\"bet\":3}", run.Server);
        // After betting 3 the slot shows 5 of 5.
        Assert.Contains("Count  text=\"5/[40E0D0]5\"", Block(run, rush + "Goods"));
        Assert.Contains("text=\"投注已达上限\"", Block(run, "UIRoot4"));                   // the code's own refusal
        // The second bet click is refused in the client, so only one 1433 request exists.
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(run.Server, "<- 1433 "));
        Assert.Contains("Icon  sprite=3001", Block(run, rush + "Goods", true));               // the second slot's goods
        // Exchange id 2 is never sent; only exchange 1 is, once.
        Assert.DoesNotContain("\"exchangeId\":2", run.Server);
        Assert.Contains("C1435_RushExchangeReqMessage {\"activeId\":115,\"exchangeId\":1}", run.Server);
        Assert.Contains("Count  text=\"兑换次数:1/2\"", Block(run, shop + "0"));
        Assert.Contains("JiFen  text=\"30\"", Block(run, rush + "JiFen"));
    }

    // A target's "go" button (state 2) goes where its forwardItem says (shipped: the campaign) (GoToDataManager.SwitchUI); the map gotos
    // open the world map with MapSystem's function of that screen (FunctionType). The activity page's target 102, cond 2.
    static System.Action<string> GoTo(int forwardType)
    {
        // Every "\"forwardType\": 1," in the copied 1301.json is replaced. The trailing comma in
        // the match keeps values such as 10 from matching. This edits the default replies
        // directly, so it must not be combined with Replies called afterwards.
        return dir => File.WriteAllText(Path.Combine(dir, "1301.json"), File.ReadAllText(Path.Combine(dir, "1301.json"))
            .Replace("\"forwardType\": 1,", "\"forwardType\": " + forwardType + ","));
    }

    /// <summary>
    /// Package child 1 is target 102's second condition, whose GetReward acts as the go button. The
    /// whole UI Root is shown three seconds later.
    /// </summary>
    const string TargetGo = "click " + Page + "UI_ActiveTargetReward/PanelPage/SubPanelPage/Package/1/GetReward\nwait 3\nshow UI Root\n";

    [Fact]
    public void TargetGoToTheArenaOpensTheArenaPanelOnTheMap()
    {
        // forwardType 7 should open the arena panel on the map and close the activity page.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + Activity(1) + TargetGo, GoTo(7));   // gototype_pk_arena_fight

        Assert.Contains("http <- 550 ", run.Server);                   // the arena panel's request
        // Request 1051 stays unsent; only the arena's 550 is expected.
        Assert.DoesNotContain("http <- 1051 ", run.Server);            // not the map boss
        string shown = Block(run, "UI Root");
        Assert.Contains("Name  text=\"rival1\"", shown);
        Assert.DoesNotContain("UI_ActivityUI", shown);                  // the activity page closed
    }

    [Fact]
    public void TargetGoToTheDarkIntrusionOpensTheNethersInvasionWaves()
    {
        // forwardType 11 should show the 1200 reply's first invasion wave without any exception in
        // the log.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + Activity(1) + TargetGo, GoTo(11));  // gototype_night_warfare

        Assert.Contains("Tittle  text=\"第 1 波入侵\"", Block(run, "UI Root"));   // the 1200 reply's wave
        Assert.DoesNotContain("Exception", run.Player);
    }

    [Fact]
    public void TargetGoToTheTimeCrackOpensTheMapAndNoOtherScreen()
    {
        // forwardType 15 opens only the map level.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + Activity(1) + TargetGo, GoTo(15));  // gototype_time_crack_fight

        string level = Block(run, "UI Root");
        Assert.Contains("UI_LevelUI", level);
        // No "(Clone)" anywhere under UI Root means no instantiated function screen is open.
        Assert.DoesNotContain("(Clone)", level);                        // no function screen over the map
        // After the line holding "http <- 1301 ", no "<" may appear up to the end of the log, so
        // no later request was sent.
        Assert.Matches("http <- 1301 [^\n]*\\n[^<]*$", run.Server.Replace("\r", ""));   // and no request after the page's
    }

    [Fact]
    public void SevenDayGoToTheHeroTrialOpensItsPanelWhereASpentTrialRefusesToFight()
    {
        string window = "UI Root/UI_SERVENTARGET/UI_ActivityServenTarget/ActivityWindow/";
        string trial = "UI Root/UI_LEVEL/UI_HeroTrialUI(Clone)/Panel/CenterOffset/MainContents/";
        // Clicks the second target's button on the seven-day page. It shows and picks the first
        // trial, presses Attack, and shows the popup root and the whole UI Root.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + MenuShop +
            "click " + window + "ActivityPage/UI_ActiveTargetPage/PanelPage/SubPanelPage/Package/1/GetReward\nwait 3\n" +
            "show " + trial + "BattleSelect/Battles/0\nclick " + trial + "BattleSelect/Battles/0\nwait 2\n" +
            "click " + trial + "Battle/Attack\nwait 0.5\nshow UIRoot3\nshow UI Root", dir =>
            {
                Replies("sevenday")(dir);
                // Inserts forwardItem with forwardType 12 into the 1453 target with current value
                // 10 in state 2.
                File.WriteAllText(Path.Combine(dir, "1453.json"), File.ReadAllText(Path.Combine(dir, "1453.json"))   // Lord level 15: go
                    .Replace("\"curValue\": 10, \"state\": 2,", "\"curValue\": 10, \"state\": 2, \"forwardItem\": {\"forwardType\": 12},"));
                // surplusNum 0 leaves the first trial with no tries.
                File.WriteAllText(Path.Combine(dir, "1551.json"), File.ReadAllText(Path.Combine(dir, "1551.json"))
                    .Replace("\"surplusNum\": 2", "\"surplusNum\": 0"));   // the first trial's tries spent
            });

        Assert.Contains("http <- 1551 ", run.Server);
        Assert.Contains("Name  text=\"[FFAE1C]Trial of Men\"", Block(run, trial + "BattleSelect/Battles/0"));
        string shown = Block(run, "UI Root");
        // The go button closed the seven-day window.
        Assert.DoesNotContain("UI_ActivityServenTarget", shown);
        Assert.Contains("content  text=\"挑战次数不足!\"", Block(run, "UIRoot3"));   // no tries left: refused
        // With no tries the attack is refused in the client and request 1552 is never sent.
        Assert.DoesNotContain("<- 1552 ", run.Server);
    }
}
