/*
 * Drives the game's social screens from the main city: mail, friends, chat, rank lists, the guild
 * and its buildings, the hero forum, team copies, the adventure and an activity rank. Each test
 * builds a newline-separated script of click, type, wait and show commands and passes it to
 * GameRun.Play. It then checks two text logs. run.Player holds what the player side printed,
 * including echoed commands and shown elements. run.Server holds request lines with their JSON
 * bodies and "http <- N" lines. Some tests also pass a callback that rewrites JSON files through
 * Edit or GuildHall before the run, and Texts turns the player log into ordered value lists.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Mail, friends, chat, rank lists, guild, forum and the team copies, from the main city.
public class SocialTests
{
    /// <summary>
    /// Path prefix of the post box screen; the script strings append child names such as
    /// PostboxWindow or PostPanel to it.
    /// </summary>
    const string Mail = "UI Root/UI_CITY/UI_POSTBOX/UI_PostboxUI/";

    // Every "NAME  text=..." value the player showed, in order.
    static string[] Texts(GameRun.Result run, string name)
    {
        return Regex.Matches(run.Player, "^\\s*" + Regex.Escape(name) + "  text=\"(.*)\"", RegexOptions.Multiline)
            .Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
    }

    /// <summary>
    /// The mail screen opens from the main screen's activity button. The script reads one letter
    /// and takes its attachment, then reads a second letter and takes its attachment, and finally
    /// uses the one-key button; the list is shown after each reply.
    /// </summary>
    [Fact]
    public void MailListReadAttachmentAndOneKeyReadFollowTheReplies()
    {
        // Each "wait" gives the reply time to arrive before the following "show" prints the
        // screen, so removing a wait can make a show print the state from before the reply.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopLeft/TopOffset/MainUI_activity\nwait 2\nshow " + Mail + "PostboxWindow\n" +
            "click " + Mail + "PostboxWindow/MailList/Grid/0823467519\nwait 1\nshow " + Mail + "PostPanel\n" +
            "click " + Mail + "PostPanel/PostWindow/ReceiveButton1\nwait 2\nshow " + Mail + "PostboxWindow\n" +
            "click " + Mail + "PostboxWindow/MailList/Grid/0823467518\nwait 1\n" +
            "click " + Mail + "PostPanel/PostWindow/ReceiveButton\nwait 2\nshow " + Mail + "PostboxWindow\nshow UI Root/UI_GainRewards\n" +
            "click " + Mail + "PostboxWindow/OneKeyGet\nwait 2\nshow " + Mail + "PostboxWindow");

        // The Unread values are compared as an exact ordered sequence, so adding or removing a
        // show of the post box window changes the expected array.
        Assert.Equal(new[] { "3", "2", "1", "0" }, Texts(run, "Unread"));        // unread letters after each reply
        Assert.Equal("text=\"Welcome to the city\"", GameRun.Shown(run, "PostTextLabel"));
        Assert.Contains("C0701_MailReadReqMessage {\"id\":\"m1\",\"type\":1}", run.Server);
        Assert.Contains("C0702_MailGetAttachmentReqMessage {\"id\":\"m2\"}", run.Server);
        // The value printed by the reward screen shown right after the attachment was taken.
        Assert.Contains("Count  text=\"500\"", run.Player);                      // the attachment shown as gained
        // Only checks that a 704 exchange happened; the one-key request body is not inspected.
        Assert.Contains("http <- 704", run.Server);
        // The first eleven PostName values come from the earlier shows of the list, and only what
        // follows belongs to the last one. Adding a show before it, or changing the letter count
        // in an earlier list, changes how many values have to be skipped.
        Assert.Equal(2, Texts(run, "PostName").Skip(11).Count());                // the last list: two read letters left
    }
    /// <summary>
    /// The friend screen script first takes and gives stamina on row 0 and opens row 1's card to
    /// delete that friend. It then searches for a name and applies to the result, and on the
    /// applications tab accepts one entry and refuses another.
    /// </summary>
    [Fact]
    public void FriendsListStaminaDeleteSearchApplyAcceptAndRefuse()
    {
        // Prefix of the friend screen; the rows of ListPanel/Table are addressed by their index.
        const string F = "UI Root/UI_Friend/UI_FriendUI/";
        // Deleting needs the confirmation dialog's OK under UIRoot3; without that click, no delete
        // request is sent.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopLeft/TopOffset/MainUI_Friend\nwait 2\nshow " + F + "Number\n" +
            "click " + F + "ListPanel/Table/0/Button2\nwait 1\nclick " + F + "ListPanel/Table/0/Button3\nwait 1\nshow " + F + "ListPanel\n" +
            "click " + F + "ListPanel/Table/1/Icon\nwait 1\nshow " + F + "RolePanel\nclick " + F + "RolePanel/ButtonDelete/ButtonBG\nwait 1\n" +
            "click UIRoot3/UI_ConfirmationUI(Clone)/TypePanel1/OK\nwait 2\n" +
            "click " + F + "Tag/ButtonTagAddFriend\nwait 2\ntype " + F + "Find/Input Dave\nclick " + F + "Find/FindButton\nwait 2\n" +
            "click " + F + "ListPanel/Table/1/Button3\nwait 1\nshow " + F + "ListPanel\n" +
            "click " + F + "Tag/ButtonTagApplyFriend\nwait 2\nshow " + F + "Bottom/BottomTag3\n" +
            "click " + F + "ListPanel/Table/1/Button2\nwait 2\nclick " + F + "ListPanel/Table/0/Button3\nwait 2");

        // The count is printed by the first show, right after the screen opens and before any
        // delete.
        Assert.Contains("Number  text=\"2/50\"", run.Player);                       // friends / the panel's maximum
        Assert.Contains("C0222_SocialReceiveStrengthReqMessage {\"roleId\":2}", run.Server);
        Assert.Contains("C0224_SocialGiveStrengthReqMessage {\"roleId\":2}", run.Server);
        Assert.Contains("Label  text=\"已赠送\"", run.Player);                       // given: the button turns to "given"
        // Shown takes the element name alone, so the ID shown here is the one printed by the
        // RolePanel show of the row 1 card.
        Assert.Equal("text=\"ID:3\"", GameRun.Shown(run, "ID"));                  // Bob's card
        Assert.Contains("C0226_SocialDeleteFriendReqMessage {\"roleId\":3}", run.Server);
        Assert.Contains("C0229_SocialSearchFriendReqMessage {\"param\":\"Dave\"}", run.Server);
        // The search result in row 1 is applied to with Button3, which produces a validate request
        // listing one role id.
        Assert.Contains("C0228_SocialValidateFriendReqMessage {\"roleIdList\":[5]}", run.Server);
        Assert.Contains("Label  text=\"已申请\"", run.Player);                      // applied to Dave
        // Printed by the show of BottomTag3 on the applications tab, before either application is
        // handled.
        Assert.Equal("text=\"2/20\"", GameRun.Shown(run, "Value"));               // two applications waiting
        // Row 1's Button2 refuses, and row 0's Button3 accepts; each request carries a one-element
        // id list.
        Assert.Contains("C0231_SocialRefuseFriendReqMessage {\"roleIdList\":[7]}", run.Server);
        Assert.Contains("C0230_SocialAddFriendReqMessage {\"roleIdList\":[6]}", run.Server);
    }
    /// <summary>
    /// The chat script sends the same line on the private, world and guild channels. It clicks send
    /// with nothing typed, flips the world switch and opens the block list in the settings, and
    /// then sends once more on the world channel.
    /// </summary>
    [Fact]
    public void ChatSendsAndReceivesOnPrivateWorldAndGuildChannelsRefusesAnEmptyLineAndKeepsSettings()
    {
        const string C = "UI Root/UI_CHAT/UI_ChatUI/ChatWindow/";
        const string Friend = "UI Root/UI_Friend/UI_FriendUI/";
        // Shared step that types the line, clicks send and waits a second; the script uses it four
        // times.
        const string Send = "type " + C + "UserInputTextBG Hello all\nclick " + C + "ChatSendButton\nwait 1\n";
        // The guild channel can only be used because the callback below gives the role a guild id
        // in 0101.json.
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopLeft/TopOffset/MainUI_Friend\nwait 2\nclick " + Friend + "ListPanel/Table/0/Icon\nwait 1\n" +
            "click " + Friend + "RolePanel/ButtonChat/ButtonBG\nwait 1\n" + Send + "show " + C + "PersinalChatUser\n" +   // private, with Alice
            "click " + C + "WorldChatButton/Label\nwait 1\nclick " + C + "ChatSendButton\nwait 0.5\nshow UIRoot4\n" +     // nothing typed
            Send + "show " + C + "WorldChatUser\n" +
            "click " + C + "SociatyChatButton/Label\nwait 1\n" + Send + "show " + C + "SociatyChatUser\n" +
            "click " + C + "ChatSettingButton\nwait 1\nclick " + C + "ChatSettingUI/ChatSettingWindow/WorldChatSwitchButton\n" +
            "click " + C + "ChatSettingUI/ChatSettingWindow/ChatBlackListButton\nwait 1\nshow " + C + "ChatSettingUI\nshow UIRoot3\n" +
            "click " + C + "ChatSettingUI/ChatSettingWindow/CloseChatSettingButton\nwait 2\n" +
            "click " + C + "WorldChatButton/Label\nwait 5\n" + Send + "show " + C + "WorldChatUser",
            dir => Edit(dir, "0101.json", "\"createRole\": 0,", "\"createRole\": 0, \"guildId\": \"g1\","));

        // Private chat is channel 3, and its content is prefixed with "@" plus the friend's name
        // and a colon. World chat is channel 1 and guild chat is channel 2, and both have
        // oppoRoleId 0.
        Assert.Contains("C0451_ChatSendReqMessage {\"channel\":3,\"content\":\"@Alice:Hello all\",\"oppoRoleId\":2}", run.Server);
        Assert.Contains("C0451_ChatSendReqMessage {\"channel\":1,\"content\":\"Hello all\",\"oppoRoleId\":0}", run.Server);
        Assert.Contains("C0451_ChatSendReqMessage {\"channel\":2,\"content\":\"Hello all\",\"oppoRoleId\":0}", run.Server);
        // There are four sends in total: private, world, guild and the last world send. The
        // trailing space in the pattern keeps longer command numbers that begin with 451 from
        // being counted.
        Assert.Equal(4, Regex.Matches(run.Server, "http <- 451 ").Count);              // the empty line was never sent
        Assert.Contains("UI_PopMsgUI(Clone)  text=", run.Player);                     // ... the chat code said so
        // Every Content value across all four channel shows, in the order printed. The expected
        // array therefore mixes the lines received with each reply and the role's own lines.
        string[] lines = Texts(run, "Content");
        Assert.Equal(new[] {
            "Hello all",                                                                  // own private line
            "Hi player1", "Hello all", "Hi player1",                                      // world: Alice's (come with each reply) and own
            "Guild hello", "Guild hello", "Hello all", "Guild hello",                     // guild: Bob's and own
            "Hi player1", "Hello all", "Hi player1", "Hi player1", "Hello all" }, lines); // world switched off: Alice's last one kept out
        // Line endings are normalised so that the switch's state line, printed below it with six
        // spaces of indent, matches on any platform.
        Assert.Contains("WorldChatSwitchButton\n      Normal\n", run.Player.Replace("\r", ""));
        Assert.NotNull(GameRun.Shown(run, "UI_ErrorTextUI(Clone)"));                   // the block list answers with a notice
    }

    /// <summary>
    /// Rewrites one file in the directory the run's setup callback receives, replacing every
    /// occurrence of from with to.
    /// </summary>
    static void Edit(string dir, string file, string from, string to)
    {
        string path = System.IO.Path.Combine(dir, file);
        string text = System.IO.File.ReadAllText(path);
        // Replace does nothing when the anchor is absent, so this check makes a changed data file
        // fail here instead of later in the run.
        Assert.Contains(from, text);
        System.IO.File.WriteAllText(path, text.Replace(from, to));
    }
    /// <summary>
    /// The rank list opens from the main screen's rank button. The script prints the rows and the
    /// role's own place, opens the row with key 10000 for a player's card, and then switches to tab
    /// 101.
    /// </summary>
    [Fact]
    public void RankListShowsTheRowsOwnPlaceAndAPlayersLineUp()
    {
        const string R = "UI Root/UI_RANKLIST/UI_RankListUI/Center/";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopLeft/BottomOffset/MainUI_rank\nwait 2\nshow " + R + "Contents\nshow " + R + "Mine\n" +
            "click " + R + "Contents/Table/10000\nwait 1\nshow " + R + "Info\nclick " + R + "Panel/Buttons/101/Button\nwait 1");

        // The first list asked for on opening is rank id 8 with idType 1.
        Assert.Contains("C1100_RankBaseInfoReqMessage {\"rankId\":8,\"idType\":1}", run.Server);
        // The five names are the four list rows in order, followed by the name on the opened card.
        Assert.Equal(new[] { "Alice", "Dave", "player1", "Bob", "Alice" }, Texts(run, "Name"));   // the rows, then the card
        // Shown finds the first printed RankSprite, which belongs to the top row.
        Assert.Equal("sprite=rank_1", GameRun.Shown(run, "RankSprite"));                          // the top three get a badge
        Assert.Equal("text=\"4\"", GameRun.Shown(run, "Rank"));                                 // the others their number
        Assert.Contains("Level  text=\"3\"", run.Player);                                      // own place: third
        Assert.Contains("Info  text=\"2600\"", run.Player);                                    // own place and value
        // The detail request carries the chosen row's role id as a string key.
        Assert.Contains("C1101_RankDetailInfoReqMessage {\"rankId\":8,\"key\":\"2\"}", run.Server);
        Assert.Contains("Score  text=\"5200\"", run.Player);
        Assert.Contains("Head2  sprite=101", run.Player);                                        // Alice's hero at line-up place 1
        // Clicking tab 101 asks for rank id 3.
        Assert.Contains("C1100_RankBaseInfoReqMessage {\"rankId\":3,\"idType\":1}", run.Server);   // the guild list
    }
    /// <summary>
    /// Root of the guild screen, shared by every guild test below.
    /// </summary>
    const string Guild = "UI Root/UI_SOCIATY/UI_SociatyUI/";
    /// <summary>
    /// Opens the guild screen through the sign of building function 10 in the city; it works only
    /// after GuildHall has added the building to the login data.
    /// </summary>
    const string GuildSign = "click UI Root/UI_CITY/UI_BUILD_PANEL/UI_BuildFunctionPanel/UI_BuildScreenUI(Clone)/Function/10/Icon\nwait 2\n";

    // The login's city gets a guild hall (its sign opens the guild screen); inGuild: the role is a member of g1.
    static void GuildHall(string dir, bool inGuild)
    {
        Edit(dir, "0101.json", "\"buildInfoList\": [",
            "\"buildInfoList\": [{\"buildId\": 9, \"buildTId\": 1013, \"buildLevel\": 1, \"posX\": 10, \"posZ\": 40, \"curOutput\": 0}, ");
        // Gives the role a guild id using the same anchor the chat test edits; without it, the
        // screen opens on the no-guild side.
        if (inGuild) Edit(dir, "0101.json", "\"createRole\": 0,", "\"createRole\": 0, \"guildId\": \"g1\",");
    }

    /// <summary>
    /// The guild test runs without guild membership. It applies to the first listed guild and
    /// cancels with a second click on the same button, then opens the second guild's card, searches
    /// by name and finally creates a guild.
    /// </summary>
    [Fact]
    public void GuildListSearchApplyCancelInfoAndCreate()
    {
        const string Find = Guild + "NotHaveSociaty/FindSociaty/";
        const string Create = Guild + "NotHaveSociaty/CreateSociaty/";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + GuildSign +
            "show " + Find + "SociatyList\n" +
            "click " + Find + "SociatyList/Table/Item/ButtonAdd/ButtonBG\nwait 1\nshow " + Find + "SociatyList/Table/Item/ButtonAdd\n" +
            "click " + Find + "SociatyList/Table/Item/ButtonAdd/ButtonBG\nwait 1\nshow " + Find + "SociatyList/Table/Item/ButtonAdd\n" +
            "click " + Find + "SociatyList/Table/Item(Clone)/ButtonCheck/ButtonBG\nwait 1\nshow " + Guild + "SociatyMessage\n" +
            "type " + Find + "FindInput Wolves\nclick " + Find + "FindInput/ButtonFind/ButtonBG\nwait 1\n" +
            "click " + Find + "ButtonCreate/ButtonBG\nwait 1\ntype " + Create + "NameInput Lions\n" +
            "click " + Create + "IconList/Grid/GuildIcon2\nclick " + Create + "ButtonCreate/ButtonBG\nwait 2\nshow UI Root/UI_SOCIATY",
            dir => GuildHall(dir, false));

        // Opening the list sends an empty name with searchType 1, which is page 1 of ten entries.
        Assert.Contains("C0905_GuildListReqMessage {\"guildName\":\"\",\"searchType\":1,\"pageIndex\":1,\"pageSize\":10}", run.Server);
        Assert.Contains("Iron Wolves[-][EAA217]   Lv.2", run.Player);                    // the list of the reply
        Assert.Contains("Night Owls[-][EAA217]   Lv.1", run.Player);
        Assert.Contains("C0906_GuildApplyReqMessage {\"gid\":\"g1\"}", run.Server);
        // The first two Icon matches are skipped, so only the icons printed by the shows after
        // each click are compared.
        Assert.Equal(new[] { "sprite=JuJue", "sprite=ShenQing" },                       // applied, then the application taken back
            Regex.Matches(run.Player, "^\\s*Icon  (sprite=(JuJue|ShenQing))", RegexOptions.Multiline).Cast<Match>()
                .Select(m => m.Groups[1].Value).Skip(2).Take(2).ToArray());
        Assert.Contains("C0926_GuildCancelApplyReqMessage {\"guildId\":\"g1\"}", run.Server);
        Assert.Equal("text=\"Dave\"", GameRun.Shown(run, "LeaderName"));            // the second guild's card
        Assert.Equal("text=\"Come as you are\"", GameRun.Shown(run, "Info"));
        // A typed search switches to searchType 0 with the name; only the start of the body is
        // checked, so its paging fields may change.
        Assert.Contains("C0905_GuildListReqMessage {\"guildName\":\"Wolves\",\"searchType\":0", run.Server);
        // The chosen GuildIcon2 gives icon 2, and the notice is sent empty.
        Assert.Contains("C0904_GuildCreateReqMessage {\"name\":\"Lions\",\"icon\":2,\"notice\":\"\"}", run.Server);
        // The pattern requires the next prompt right after the echoed show, which means the show
        // found nothing to print.
        Assert.Contains("> show UI Root/UI_SOCIATY\n>", run.Player.Replace("\r", ""));      // created: the screen has closed
    }
    /// <summary>
    /// This test runs as a guild member. The script opens the hall, worships a member and opens the
    /// log, then edits the notice and reads it on the notice board. It accepts and refuses an
    /// application and finally hands the master role to a member before acting on another member.
    /// </summary>
    [Fact]
    public void GuildHallMembersWorshipLogNoticeApplicationsDeliverAndAppoint()
    {
        const string Hall = Guild + "HaveSociatyBase/";
        const string Town = Guild + "Panel/Scroll View/Container/";
        const string Manager = Guild + "ManagerPanel/";
        // Confirmation step reused after each manager action; without it, the deliver and
        // commission requests are not sent.
        const string Ok = "click UIRoot3/UI_ConfirmationUI(Clone)/TypePanel1/OK\nwait 1\n";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + GuildSign +
            "click " + Town + "DaTing\nwait 1\nshow " + Hall + "TopMessage\nshow " + Hall + "MemberList\n" +
            "click " + Hall + "MemberList/Table/Item(Clone)/ButtonMember/ButtonBG\nwait 1\nshow " + Hall + "MoBaiPanel\n" +   // Alice
            "click " + Hall + "MoBaiPanel/ButtonMoBai/ButtonBG\nwait 1\nshow " + Hall + "MoBaiPanel\n" +
            "click " + Hall + "ButtonLog/LogButton\nwait 2\nshow " + Guild + "LogPanel\n" +
            "click " + Hall + "NoticeChange\nwait 1\ntype " + Guild + "InfoPanel/InfoInput Train at nine\n" +
            "click " + Guild + "InfoPanel/Button\nwait 1\nclick " + Town + "GongGaoPai\nwait 1\nshow " + Guild + "InfoPanel\n" +
            "click " + Guild + "InfoPanel/Close\nclick " + Hall + "ButtonJoinManager/ButtonBG\nwait 1\n" +
            "click " + Manager + "Join/SociatyList/Table/Item/Agree/ButtonBG\nwait 1\n" +
            "click " + Manager + "Join/SociatyList/Table/Item/Refuse/ButtonBG\nwait 1\nclick " + Manager + "Close\nwait 1\n" +
            "show " + Hall + "TopMessage\nclick " + Hall + "ButtonManager/ButtonBG\nwait 1\n" +
            "click " + Manager + "Manager/SociatyList/Table/Item/Button1/ButtonBG\nwait 1\n" + Ok +             // Alice leads
            "show " + Manager + "Manager\nclick " + Manager + "Manager/SociatyList/Table/Item/Button2/ButtonBG\nwait 1\n" + Ok,
            dir => GuildHall(dir, true));

        Assert.Contains("http <- 903", run.Server);                                     // members and guild asked for
        Assert.Contains("http <- 900", run.Server);
        Assert.Contains("Name  text=\"Iron Wolves\"", run.Player);
        // The first name carries colour and VIP tags and the others their own colour, so only the
        // first three entries are compared.
        Assert.Equal(new[] { "[00DC2F]player1 [EAA217]V1", "[A7C2C2]Alice[-]", "[A7C2C2]Bob[-]" }, Texts(run, "MemberName").Take(3).ToArray());
        // Count values from the two MoBaiPanel shows, before and after worshipping.
        Assert.Equal(new[] { "1/5", "2/5" }, Texts(run, "Count"));                       // Alice worshipped once more
        Assert.Contains("C0918_GuildWorshipReqMessage {\"warshipRoleId\":2}", run.Server);
        // Log lines come first and their day headers after, so only the first four Info values are
        // checked.
        Assert.Equal(new[] { "Alice donated 1000 gold", "Bob joined the guild", "2025-12-10", "2025-12-09" },
            Texts(run, "Info").Take(4).ToArray());                                        // the log and its days
        Assert.Contains("C0902_GuildNoticeEditReqMessage {\"notice\":\"Train at nine\"}", run.Server);
        // Checks the board's label after the InfoPanel show that follows the GongGaoPai click.
        Assert.Equal("text=\"Train at nine\"", GameRun.Shown(run, "ChangeLable1"));  // the notice board shows the new notice
        Assert.Contains("C0909_GuildProcessApplyReqMessage {\"applyId\":\"a1\",\"access\":true}", run.Server);
        Assert.Contains("C0909_GuildProcessApplyReqMessage {\"applyId\":\"a2\",\"access\":false}", run.Server);
        // Last() takes the member line printed by the final TopMessage show, after both
        // applications were handled.
        Assert.Contains("[949494]/25[-]", Texts(run, "Members").Last());
        Assert.Contains("[EAA241]4[-]", Texts(run, "Members").Last());                   // Erin accepted: four members
        Assert.Contains("C0917_GuildMasterDeliverReqMessage {\"newMasterId\":2}", run.Server);
        // Filters Name values to those in the plain-member colour A7C2C2; listing exactly these
        // two shows that other members are no longer offered.
        Assert.Equal(new[] { "[A7C2C2]Bob[-]", "[A7C2C2]Erin[-]" },                      // an elder now: manages the plain members only
            Texts(run, "Name").Where(n => n.Contains("A7C2C2")).ToArray());
        // Button2 on the first plain member sends commission type 0 for role 3.
        Assert.Contains("C0920_GuildElderCommissionReqMessage {\"roleId\":3,\"type\":0}", run.Server);
    }
    /// <summary>
    /// Opens the forum from the hero screen, likes the comment with key 1000 and then sends the
    /// same comment twice in quick succession.
    /// </summary>
    [Fact]
    public void HeroForumListsCommentsLikesAndCommentsOncePerCooldown()
    {
        const string F = "UIRoot2/UI_Forum(Clone)/Window/";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_hero\nwait 3\n" +
            "click UI Root/UI_HERO/UI_HeroUI/Props/ForumButton\nwait 2\nshow " + F + "forum\n" +
            "click " + F + "forum/Panel/Table/1000/Sprite\nwait 1\nshow " + F + "forum\n" +
            "type " + F + "InputText Great hero\nclick " + F + "SendButton\nwait 1\nshow " + F + "InputText\n" +
            "type " + F + "InputText Great hero\nclick " + F + "SendButton\nwait 0.5\nshow UIRoot4");

        Assert.Contains("C1500_HeroForumPanelReqMessage {\"heroTid\":2101,\"preCommentTime\":0}", run.Server);
        Assert.Equal(new[] { "Best opener in the game", "Needs more stars" }, Texts(run, "Info").Take(2).ToArray());
        // The values are the two comments' likes before and after the click: the first rises from
        // 12 to 13 and the second stays at 3.
        Assert.Equal(new[] { "12", "3", "13", "3" }, Texts(run, "good"));              // Alice's comment liked: 13
        Assert.Contains("C1502_HeroForumLikeReqMessage {\"heroTid\":2101,\"commentId\":\"c1\"}", run.Server);
        Assert.Contains("C1501_HeroForumCommentReqMessage {\"heroTid\":2101,\"content\":\"Great hero\"}", run.Server);
        // The show right after sending prints the input with an empty value.
        Assert.Contains(F + "InputText  input=\"\"", run.Player);                        // sent: the input is cleared
        // Exactly one 1501 request, so the second send never reached the server.
        Assert.Single(Regex.Matches(run.Server, "http <- 1501 "));                     // the second one is refused in the cooldown
        Assert.Contains("UI_PopMsgUI(Clone)  text=", run.Player);
    }
    // The discovery map's team building (map_world building 56, MapSystem function 14) opens the team copies.
    [Fact]
    public void TeamCopyPanelCreateRoomSettingLeaveJoinAndHeroReady()
    {
        // Prefix of the team copy panel, also used by the battle test below.
        const string T = "UI Root/UI_LEVEL/UI_TeamUI/Panel/CenterOffset/MainContents/";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_discovery\nwait 3\n" +
            "click UI Root/UI_LEVEL/UI_LevelUI/MapTipContainer/56\nwait 2\nshow " + T + "BattleSelect\n" +
            "click " + T + "BattleSelect/Battles/0\nwait 1\nclick " + T + "BattleSelect/Battles/0/Bar/Team\nwait 2\n" +
            "show " + T + "TeamSelect/Teams/Team\nclick " + T + "TeamSelect/Teams/NoQuick\nwait 1\n" +
            "click " + T + "TeamSelect/Teams/Exit\nwait 2\n" +
            "click " + T + "BattleSelect/Battles/1\nwait 1\nclick " + T + "BattleSelect/Battles/1/Bar/Enter\nwait 2\n" +
            "click " + T + "TeamSelect/Teams/Team/0/AddT\nwait 1\nclick " + T + "TeamSelect/Select/Panel/View/Row/0/Go\nwait 1");

        // Two 1950 requests are made: one on opening and one after leaving the room.
        Assert.Equal(2, Regex.Matches(run.Server, "http <- 1950 ").Count);             // the copies, again after leaving
        // Only Name values containing a space are kept, which separates the copy titles from other
        // Name fields printed by the same shows.
        Assert.Equal(new[] { "Goblin Den", "Dragon Lair" }, Texts(run, "Name").Where(n => n.Contains(" ")).Take(2).ToArray());
        // Type 0 creates a room; type 1 in the joining request further down enters one.
        Assert.Contains("C1951_TeamCopyRoomReqMessage {\"copyId\":1,\"type\":0}", run.Server);   // a new team for the first
        Assert.Equal(new[] { "player1", "Alice" }, Texts(run, "Name2"));               // the room of the reply
        Assert.Contains("Name3  text=\"[1/3]\"", run.Player);                       // Alice's passes of the maximum
        // fastJoin 2 is what the NoQuick click sends.
        Assert.Contains("C1953_TeamCopySettingReqMessage {\"fastJoin\":2}", run.Server);
        Assert.Contains("http <- 1954 ", run.Server);
        Assert.Contains("C1951_TeamCopyRoomReqMessage {\"copyId\":2,\"type\":1}", run.Server);   // joining the second
        // Slot index 0 of the AddT button with the hero in row 0 of the picker.
        Assert.Contains("C1952_TeamCopyHeroJoinReqMessage {\"index\":0,\"heroId\":1}", run.Server);   // own hero ready
    }
    [Fact]
    public void TeamCopyBattleIsFoughtToAWinItsBoxOpenedAndLeadsBackToTheCopies()
    {
        const string T = "UI Root/UI_LEVEL/UI_TeamUI/Panel/CenterOffset/MainContents/";
        // Box panel inside the battle screen's result area.
        const string Box = "UI Root/UI_BATTLE/UI_BattleUI/Context/Center/BoxPanel/";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_discovery\nwait 3\n" +
            "click UI Root/UI_LEVEL/UI_LevelUI/MapTipContainer/56\nwait 2\nclick " + T + "BattleSelect/Battles/0\nwait 1\n" +
            "click " + T + "BattleSelect/Battles/0/Bar/Team\nwait 2\nclick " + T + "TeamSelect/Teams/Go\nwait 8\n" +
            "show UI Root/UI_BATTLE/UI_BattleUI/Context/TopLeft\n" +
            "click UI Root/UI_BATTLE/UI_BattleUI/Context/BottomLeft/Auto\nwait 30\n" +
            "click " + Box + "Box\nwait 2\nshow " + Box + "\nclick " + Box + "BoxExit\nwait 8\nshow " + T + "TeamSelect/Teams/Team");

        Assert.Contains("http <- 1958 ", run.Server);
        Assert.Contains("Icon  sprite=9001", run.Player);                              // battle 20001's goblin in the queue
        // the end goes out with the battle and the key of the start reply
        Assert.Contains("C1959_TeamCopyBattleEndReqMessage {\"battleId\":20001,\"result\":2,", run.Server);
        // The key the start reply handed over is sent back in the end request.
        Assert.Contains("\"sign\":\"s1\"", run.Server);
        Assert.Contains("http <- 1957 ", run.Server);                                   // the first box opened ...
        Assert.Contains("Background  sprite=BigBox_Open", run.Player);
        Assert.Contains("Label  text=\"10\"", run.Player);                              // ... the second costs the end reply's fee
        // Both 1950 requests come from this run's two visits to the copy list: entering it and
        // coming back from the battle.
        Assert.Equal(2, Regex.Matches(run.Server, "http <- 1950 ").Count);              // back to the copies
        // The room printed after the return is the same one as before the fight.
        Assert.Equal(new[] { "player1", "Alice" }, Texts(run, "Name2"));
    }
    // The adventure (nether, MapSystem function 7): map_world building 62; its play building asks for the panel (1200) on the map.
    [Fact]
    public void AdventureShowsTheStagesRivalAndAnAttackIsFoughtAndEnded()
    {
        // The panel is a cloned element created under UI_LEVEL when the building is opened.
        const string Tbc = "UI Root/UI_LEVEL/UI_TbcUI(Clone)/Panel/";
        const string LineUp = "UI Root/UI_LEVEL/UI_LevelUI/LineUpPanel/";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopRight/BottomOffset/MainUI_ArrowPanel/MainUI_discovery\nwait 3\n" +
            "click UI Root/UI_LEVEL/UI_LevelUI/MapTipContainer/62\nwait 3\nshow " + Tbc + "PlayerInfo\n" +
            "click " + Tbc + "PlayerInfo/PlayerInfo/Attack\nwait 3\n" +
            "click " + LineUp + "HeroHead_AllHero/ScrollPanel/AllHero/990909\nwait 2\nclick " + LineUp + "BottomInfo/FightButton\nwait 5\n" +
            "click UI Root/UI_BATTLE/UI_BattleUI/Context/BottomLeft/Auto\nwait 40\n" +
            "click UI Root/UI_BATTLE/UI_BattleUI/Context/Center/ResultPanel/Arena/Finish\nwait 8\nshow " + Tbc);

        Assert.Contains("http <- 1200 ", run.Server);
        Assert.Equal("text=\"Shade\"", GameRun.Shown(run, "Name"));                   // the stage's rival of the reply
        Assert.Contains("Tittle  text=\"第 1 波入侵\"", run.Player);
        Assert.Contains("Score  text=\"战斗力:3000\"", run.Player);
        // A bar value of 1 is the full fraction.
        Assert.Contains("Hp  value=1", run.Player);                                      // its hero at full health
        // The line-up is six slots; hero 1 sits at index 3, the place the picked head fills.
        Assert.Contains("C1201_NetherBattleStartReqMessage {\"NetherDareItem\":{\"levelId\":1,\"lineup\":[0,0,0,1,0,0]", run.Server);
        // fought on the adventure's scene; the end carries both sides' health and the start's key
        Assert.Contains("C1202_NetherBattleEndReqMessage {\"levelId\":1,\"battleResult\":", run.Server);
        // Only the start of the rival health list is matched; the values depend on the battle.
        Assert.Contains("\"rivalHeroHpItems\":[{\"heroId\":30011,", run.Server);
        Assert.Contains("\"sign\":\"n1\"", run.Server);
        // The show of the panel printed nothing, so the panel is gone after the battle.
        Assert.Contains("> show " + Tbc + "\n>", run.Player.Replace("\r", ""));              // back on the map, the panel closed
    }
    [Fact]
    public void GuildHeroTrainingPutsAHeroOnAnOpenAltar()
    {
        const string Train = Guild + "HeroTrain/";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + GuildSign +
            "click " + Guild + "Panel/Scroll View/Container/XunLianSuo\nwait 2\nshow " + Train + "Main\n" +
            "click " + Train + "Main/MemberList/Table/Row/Left/NoHaveHero/Sprite\nwait 1\nshow " + Train + "HeroSelect\n" +
            "click " + Train + "HeroSelect/MemberList/Table/Row/Left/ButtonBG\nclick " + Train + "HeroSelect/Button\nwait 2\n" +
            "show " + Train + "Main", dir => GuildHall(dir, true));

        Assert.Contains("http <- 1900 ", run.Server);
        // The second altar is locked and shows its level requirement instead of a hero.
        Assert.Contains("Title  text=\"需要领主等级\"", run.Player);           // the second altar waits for level 30
        Assert.Contains("Level  text=\"30\"", run.Player);
        Assert.Contains("Name  text=\"Arthas   \"", run.Player);                   // the role's hero offered
        // The picked hero goes to altar 1, the first open one.
        Assert.Contains("C1901_HeroTrainTrainReqMessage {\"altarId\":1,\"heroId\":1}", run.Server);
        Assert.Contains("Level  text=\"Lv.1\"", run.Player);                       // ... and now on the first altar
    }
    [Fact]
    public void GuildHeroCampSendsAHeroToGuard()
    {
        const string Camp = Guild + "HeroCamp/";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + GuildSign +
            "click " + Guild + "Panel/Scroll View/Container/YongBingYingDi\nwait 2\nshow " + Camp + "MyHero\n" +
            "click " + Camp + "MyHero/HeroCampList/Table/Item/Type1/Button1\nwait 1\nshow " + Camp + "SelfHero\n" +
            "click " + Camp + "SelfHero/HeroCampList/Table/Row/Left/ButtonBG\nclick " + Camp + "SelfHero/Button\nwait 1\n" +
            "click UIRoot3/UI_ConfirmationUI(Clone)/TypePanel1/OK\nwait 2\nshow " + Camp + "MyHero", dir => GuildHall(dir, true));

        Assert.Contains("http <- 922 ", run.Server);
        // The guard count is shown before and after sending, so it rises from 0 to 1 of 5.
        Assert.Equal(new[] { "0/5", "1/5" }, Texts(run, "Value"));                     // guards / places (guild_config: 5)
        Assert.Contains("RoleName  text=\"Arthas   \"", run.Player);                  // the role's hero to pick
        Assert.Contains("C0921_GuildMercenaryReqMessage {\"heroId\":1}", run.Server);
        // The grey sprite marks the recall button while the hero is guarding.
        Assert.Contains("Button  sprite=Sociaty_Button_Grey", run.Player);             // guarding: not back before the minimum time
    }
    [Fact]
    public void GuildRedPacketsListGrabAndRefuseALockedOne()
    {
        const string Packs = Guild + "RedPackets/";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + GuildSign +
            "click " + Guild + "Panel/Scroll View/Container/HongBao\nwait 2\nshow " + Packs + "MainPanel\n" +
            "click " + Packs + "MainPanel/0\nwait 2\nshow " + Packs + "MainPanel/0\nshow " + Packs + "PaiMingPanel\n" +
            "click " + Packs + "MainPanel/1\nwait 1\nshow UIRoot4", dir => GuildHall(dir, true));

        Assert.Contains("http <- 936 ", run.Server);
        // Values from the list show and from the packet 0 show after the grab; only the first
        // packet's count drops.
        Assert.Equal(new[] { "3/10", "5/5", "2/10" }, Texts(run, "Count"));            // left of each packet; after the grab
        Assert.Contains("Label  text=\"公会3级解锁\"", run.Player);           // the second needs guild level 3 (guild_lucky)
        Assert.Contains("C0937_LuckyGuildReqMessage {\"luckyId\":1}", run.Server);
        // The middle entry is empty, so that Max field printed no name.
        Assert.Equal(new[] { "Alice", "", "player1" }, Texts(run, "Max"));              // the best grab so far
        Assert.Contains("packCount  text=\"x120\"", run.Player);                       // what the grab gave
        // One 937 request only, so the click on the locked packet stayed local and produced the
        // pop-up below.
        Assert.Single(Regex.Matches(run.Server, "http <- 937 "));                       // the locked one is refused by the code
        Assert.Contains("UI_PopMsgUI(Clone)  text=\"公会3级解锁\"", run.Player);
    }
    [Fact]
    public void GuildRedPacketsSendRankAndGrabAMembersPacket()
    {
        const string Packs = Guild + "RedPackets/";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + GuildSign +
            "click " + Guild + "Panel/Scroll View/Container/HongBao\nwait 2\nclick " + Packs + "MainPanel/SendButton/ButtonBG\nwait 1\n" +
            "click " + Packs + "SendPanel/0\nwait 1\nshow " + Packs + "SendPanel/SendPanel\n" +
            "click " + Packs + "SendPanel/SendPanel/1/Button\nwait 0.5\nshow " + Packs + "SendPanel/Count\nshow UIRoot4\n" +
            "click " + Packs + "SendPanel/RankButton/ButtonBG\nwait 2\nshow " + Packs + "PaiMingPanel\nclick " + Packs + "PaiMingPanel/Close\n" +
            "click " + Packs + "SendPanel/Button/ButtonBG\nwait 2\nclick " + Packs + "GetPanel/RightList/View/Packet/BG\nwait 2\n" +
            "show " + Packs + "GetPanel", dir => GuildHall(dir, true));

        Assert.Contains("Name  text=\"Small packet\"", run.Player);                  // guild_lucky's packet to send
        // The price shown is the packet's 100 diamonds times the reply's 0.8, which gives 80.
        Assert.Contains("Money  text=\"x80\"", run.Player);                         // its 100 diamonds at the reply's 0.8
        Assert.Contains("C0938_LuckySendReqMessage {\"luckyId\":1}", run.Server);
        Assert.Contains("Count  text=\"1\"", run.Player);                            // sent one of three today
        Assert.Contains("UI_PopMsgUI(Clone)  text=\"红包发送成功\"", run.Player);
        Assert.Contains("http <- 939 ", run.Server);
        // The names are filtered to the two expected players to leave out other Name fields; their
        // order is the order the rank list printed them.
        Assert.Equal(new[] { "Alice", "player1" }, Texts(run, "Name").Where(n => n == "Alice" || n == "player1").Take(2).ToArray());
        Assert.Contains("MySendCount  text=\"80\"", run.Player);
        Assert.Contains("Title  text=\"壕排行榜\"", run.Player);                     // the rank panel's own title
        Assert.Contains("http <- 940 ", run.Server);
        Assert.Contains("C0941_LuckyPersonalReqMessage {\"id\":\"p1\"}", run.Server);
        // Last picks the most recent Count ending in "/5", printed by the get panel after the
        // grab; Last throws if there is none.
        Assert.Equal("1/5", Texts(run, "Count").Last(c => c.EndsWith("/5")));                       // grabbed today
        // The packet had 6 left before the grab, so one taken leaves 5 of 10.
        Assert.Equal("5/10", Texts(run, "Count").Last(c => c.EndsWith("/10")));                      // left of Alice's (6 before)
        Assert.Contains("1  text=\"player1 got 100 gold from Alice\"", run.Player);   // the grab's record
    }
    [Fact]
    public void GuildMasterRemovesAMemberAndMayNotLeaveWhileMembersRemain()
    {
        const string Hall = Guild + "HaveSociatyBase/";
        const string Manager = Guild + "ManagerPanel/Manager/";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + GuildSign +
            "click " + Guild + "Panel/Scroll View/Container/DaTing\nwait 1\nclick " + Hall + "ButtonManager/ButtonBG\nwait 1\n" +
            "click " + Manager + "SociatyList/Table/Item(Clone)/Button1/ButtonBG\nwait 1\n" +                  // Bob
            "click UIRoot3/UI_ConfirmationUI(Clone)/TypePanel1/OK\nwait 2\nshow " + Manager + "\n" +
            "click " + Guild + "ManagerPanel/Close\nwait 1\nshow " + Hall + "TopMessage\n" +
            "click " + Hall + "ExitSociaty\nwait 1\nshow UIRoot3", dir => GuildHall(dir, true));

        // Removing a member uses the exit request with that member's role id.
        Assert.Contains("C0919_GuildExitReqMessage {\"roleId\":3}", run.Server);
        // The first three Name values come from before the removal, and the names after them must
        // not include the removed member.
        Assert.DoesNotContain("Bob", string.Join(",", Texts(run, "Name").Skip(3)));   // the list after the reply
        Assert.Contains("Value  text=\"2/25\"", run.Player);
        Assert.Contains("[EAA241]2[-]", Texts(run, "Members").Last());
        // The only 919 request is the removal, so leaving as master was refused without a request.
        Assert.Single(Regex.Matches(run.Server, "http <- 919 "));                      // the master's leaving is refused
        Assert.Contains("Des  text=\"请先移交公长权限\"", run.Player);
    }
    [Fact]
    public void GuildMemberLeavesTheGuild()
    {
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + GuildSign +
            "click " + Guild + "Panel/Scroll View/Container/DaTing\nwait 1\nclick " + Guild + "HaveSociatyBase/ExitSociaty\nwait 1\n" +
            "click UIRoot3/UI_ConfirmationUI(Clone)/TypePanel1/OK\nwait 0.5\nshow UIRoot4\nshow UI Root/UI_SOCIATY", dir =>
            {
                GuildHall(dir, true);
                Edit(dir, "0903.json", "\"icon\": 1, \"duty\": 2,", "\"icon\": 1, \"duty\": 0,");   // player1 a plain member
            });

        // Leaving oneself sends roleId -1 instead of a member's id.
        Assert.Contains("C0919_GuildExitReqMessage {\"roleId\":-1}", run.Server);
        Assert.Contains("UI_PopMsgUI(Clone)  text=\"已退出公会\"", run.Player);
        // Nothing is printed for the guild root after leaving, so the screen has closed.
        Assert.Contains("> show UI Root/UI_SOCIATY\n>", run.Player.Replace("\r", ""));   // the guild screen has closed
    }
    // The guild copy (union raid): battle 30001 of battle_config, its boss the bandit chief (npc 9002, 600 hp).
    [Fact]
    public void UnionRaidShowsItsBossAttacksWithTheLineUpAndSendsTheHurtAtTheEnd()
    {
        const string Raid = "UI Root/UI_SOCIATY/UI_UionRaidUI(Clone)/";
        const string LineUp = "UI Root/UI_LEVEL/UI_LevelUI/LineUpPanel/";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + GuildSign +
            "click " + Guild + "Panel/Scroll View/Container/SheTuanFuBen\nwait 2\nshow " + Raid + "Panel\n" +
            "click " + Raid + "Panel/Grid/0/Head\nwait 2\nshow " + Raid + "Detail\nclick " + Raid + "Detail/Child/Attack\nwait 3\n" +
            "click " + LineUp + "HeroHead_AllHero/ScrollPanel/AllHero/990909\nwait 2\nclick " + LineUp + "BottomInfo/FightButton\nwait 5\n" +
            "click UI Root/UI_BATTLE/UI_BattleUI/Context/BottomLeft/Auto\nwait 40\nshow UI Root/UI_BATTLE/UI_BattleUI/Context/Center\n" +
            "click UI Root/UI_BATTLE/UI_BattleUI/Context/Center/ResultPanel/UnionRaid/Finish\nwait 8\nshow " + Raid + "Panel",
            dir => GuildHall(dir, true));

        Assert.Equal(2, Regex.Matches(run.Server, "http <- 2000 ").Count);              // the panel, again after the battle
        // Three shows print the boss name: the panel, the detail and the panel after the battle.
        Assert.Equal(3, Regex.Matches(run.Player, "Name  text=\"Bandit Chief\"").Count);   // the boss, its detail, again
        // 150 of the 600 hp already taken gives 150 / 600 = 25.00%, the same in all three shows.
        Assert.Equal(3, Regex.Matches(run.Player, "Value  text=\"25.00%\"").Count);      // 150 of its 600 hp taken: the panel, its detail, again
        Assert.Contains("C2001_GuildCopyDetailReqMessage {\"battleId\":30001}", run.Server);
        Assert.Contains("LeftTime  text=\"2/3\"", run.Player);                          // attacks left today
        Assert.Contains("0  text=\"Iron Wolves\"", run.Player);                         // the guilds' progress
        // The line-up is the same six-slot array as the adventure's, with hero 1 at index 3.
        Assert.Contains("C2006_GuildCopyBattleStartReqMessage {\"battleId\":30001,\"heroIds\":[0,0,0,1,0,0]}", run.Server);
        // the boss starts with the hurt of the start reply taken; the end goes out with the start's key and the hurt done
        Assert.Contains("C2007_GuildCopyBattleEndReqMessage {\"battleId\":30001,\"result\":2,", run.Server);
        // 600 hp minus the 150 already taken leaves 450, which is the hurt sent with the start key
        // u1 when the boss falls.
        Assert.Contains("\"sign\":\"u1\",\"hurt\":450", run.Server);
        Assert.Equal("text=\"450\"", GameRun.Shown(run, "Damage"));
    }
    [Fact]
    public void GuildDonateRaisesTheGuildLevelAndAClosedBuildingIsRefused()
    {
        const string Sci = Guild + "SciencePanel/";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + GuildSign +
            "click " + Guild + "Panel/Scroll View/Container/YanJiuSuo\nwait 2\nshow " + Sci + "Manager\n" +
            "click " + Sci + "Manager/DonateButton\nwait 2\nshow " + Sci + "GuildLevel\n" +
            "click " + Sci + "GuildLevel/0/Content/DonateButton\nwait 2\nshow " + Sci + "GuildLevel\n" +
            "click " + Sci + "BG/Close\nwait 1\nclick " + Sci + "Manager/ScrollView/GoldMiner\nwait 1\nshow UIRoot4",
            dir => GuildHall(dir, true));

        Assert.Contains("http <- 950 ", run.Server);
        Assert.Contains("Sprite  sprite=Lock2", run.Player);                             // opens at guild level 4 (guild_donate)
        Assert.Contains("Sprite  sprite=Sociaty_Go", run.Player);                        // open at level 2
        Assert.Contains("C0953_GuildDonateConsumeReqMessage {\"id\":1}", run.Server);
        // The two costs on the donate entry, taken from the first two Value fields.
        Assert.Equal(new[] { "1000", "20" }, Texts(run, "Value").Take(2).ToArray());     // gold or diamonds to give
        // attrType 5 is what this donate button sends for entry 1.
        Assert.Contains("C0952_GuildDonateDoReqMessage {\"id\":1,\"attrType\":5}", run.Server);
        // Only values with a "/" count as experience. The donation adds 10, taking 500 to 510 of
        // 2000.
        Assert.Equal(new[] { "500/2000", "500/2000", "510/2000" }, Texts(run, "EXP").Where(e => e.Contains("/")).ToArray());
        // The remaining donations drop by one after the single donation, from 3 of 3 to 2 of 3.
        Assert.Equal(new[] { "3/3", "3/3", "2/3" }, Texts(run, "DonateNum"));           // donations left today
        // No 951 request at all, so the click on the locked building stayed local.
        Assert.DoesNotContain("C0951_", run.Server);                                     // the locked one asks nothing ...
        Assert.Contains("UI_PopMsgUI(Clone)  text=", run.Player);                        // ... the code says why
    }
    // An activity rank in the main city's activity bar (menu type 10); entering it is answered with the activity's ranks.
    [Fact]
    public void ActivityRankShowsOwnPlaceRewardsAndPlayers()
    {
        const string A = "UI Root/UI_ActivityRank/UI_ActivityRankUI/Panel/";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopRight/Top/Panel/1004\nwait 2\nshow " + A + "\n" +
            "click " + A + "Btns1/2\nwait 1\nshow " + A + "PlayerList", dir =>
            {
                // Appends a new object after each entry ending in "menuType": 9}; every such entry
                // in the file gets a copy. The anchor must exist, or Edit fails.
                Edit(dir, "1450.json", "\"menuType\": 9}", "\"menuType\": 9},\n  {\"menuId\": 12, \"menuName\": \"Power Race\", " +
                    "\"iconId\": 12, \"status\": 1, \"beforeTimes\": 0, \"menuType\": 10}");
                // Overwrites 1453.json whole, so the menu request is answered with a rank list
                // holding the single activity 20021.
                System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "1453.json"), "[{\"cmd\": -1445, \"type\": " +
                    "\"operate_active.C1445_OperateRankListRespMessage\", \"fields\": {\"activeId\": 20021, \"rankList\": " +
                    "[{\"activeId\": 20021, \"activeName\": \"Power Race\", \"activeType\": 1}]}}]");
            });

        Assert.Contains("C1453_MenuFuncReqMessage {\"menuId\":12}", run.Server);
        Assert.Contains("C1446_OperateRankPanelReqMessage {\"activeId\":20021}", run.Server);
        Assert.Equal("text=\"Power Race\"", GameRun.Shown(run, "Tittle"));
        // A rank of 0 is printed as NA instead of a number.
        Assert.Equal("text=\"NA\"", GameRun.Shown(run, "Rank"));                    // not placed yet (rank 0)
        Assert.Equal("text=\"2600\"", GameRun.Shown(run, "Score"));
        // Reward counts from the own-place panel, rank 1 first and then ranks 2 to 10.
        Assert.Equal(new[] { "500", "100" }, Texts(run, "Count"));                      // the rewards of rank 1 and 2-10
        Assert.Contains("C1449_OperateRankInfoReqMessage {\"activeId\":20021}", run.Server);
        // Name values are filtered to the two expected players, taken from the player list shown
        // after tab 2.
        Assert.Equal(new[] { "Alice", "Dave" }, Texts(run, "Name").Where(n => n == "Alice" || n == "Dave").ToArray());
    }
}
