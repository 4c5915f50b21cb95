using System.IO;
using Xunit;

// Touches reach the game (a tap on a city building through Camera.main and a ray), and a click that the
// game refuses by switching a collider off sends nothing.
public class InputTests
{
    const string Menu = "UI Root/UI_CITY/UI_BUILDING_FUNCTION";

    // The text between "> show PATH" and the next command, for the n-th such show (from 0).
    static string Block(GameRun.Result run, string path, int n = 0)
    {
        string head = "> show " + path + "\n";
        string log = run.Player.Replace("\r", "");
        int i = -1;
        for (int k = 0; k <= n; k++) if ((i = log.IndexOf(head, i + 1)) < 0) return null;
        string rest = "\n" + log.Substring(i + head.Length);
        int end = rest.IndexOf("\n> ");
        return (end < 0 ? rest : rest.Substring(0, end)).TrimStart('\n');
    }

    [Fact]
    public void TappingACityBuildingOpensItsMenuAndTappingTheGroundClosesIt()
    {
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "tap City/SM_zhucheng01\nwait 1\nshow " + Menu + "\n" +
            "tap City/jinku\nwait 1\nshow " + Menu + "\n" +
            "tap 1270 710\nwait 1\nshow " + Menu + "\n");

        string hall = Block(run, Menu);                           // the city hall: level up (functions 0), no info (type 3)
        Assert.Contains("Word  sprite=word_shengji", hall);
        Assert.DoesNotContain("word_xiangqing", hall);
        Assert.DoesNotContain("word_yidong", hall);
        string mine = Block(run, Menu, 1);                        // the gold mine: collect, move, info (functions 9)
        Assert.Contains("Word  sprite=word_shouji", mine);
        Assert.Contains("Word  sprite=word_yidong", mine);
        Assert.DoesNotContain("word_shengji", mine);
        Assert.Equal("", Block(run, Menu, 2));                    // the empty ground: no building hit, the menu closes
        Assert.DoesNotContain("Exception", run.Player);
    }

    [Fact]
    public void TheSignInTotalRewardBeforeEnoughDaysRefusesTheClick()
    {
        string package = "UI Root/UI_ACTIVITY/UI_ActivityUI/ActivityWindow/ActivityPage/UI_ActiveSignUI/SignWindow/SignPackage";
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopRight/Top/Panel/1001\nwait 1\n" +
            "show " + package + "\nclick " + package + "/GetReward\nwait 1\n",
            dir => File.WriteAllText(Path.Combine(dir, "0120.json"),
                File.ReadAllText(Path.Combine(dir, "0120.json")).Replace("\"totalDays\": 5", "\"totalDays\": 4")));

        Assert.Contains("CondLable  text=\"4/5\"", Block(run, package));   // 4 days of the 5 the first total reward needs
        Assert.Contains("refused (its collider is disabled): " + package + "/GetReward", run.Player);
        Assert.DoesNotContain("<- 122 ", run.Server);
    }
}
