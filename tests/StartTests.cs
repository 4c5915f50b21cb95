using System.IO;
using Xunit;

// Issue 7: the start, from GameProxy to the main city.
public class StartTests
{
    [Fact]
    public void LaunchLoginAndEnterShowsTheRoleOnTheHeadBar()
    {
        GameRun.Result run = GameRun.Play("wait 5\nshow UI Root/UI_NOTICE\n" + GameRun.ToMainCity +
            "show UI Root/UI_MAIN/UI_MainUI/TopLeft/TopOffset\nshow UI Root/UI_MAIN/UI_MainUI/TopRight/LeftOffset");

        Assert.Contains("all  time:", run.Player);                     // DataLoadManager: every config table loaded
        Assert.Contains("C0101_UserLoginReqMessage", run.Server);      // entered with the role
        Assert.Equal("text=\"player1\"", GameRun.Shown(run, "MainUI_Name"));
        Assert.Equal("text=\"10\"", GameRun.Shown(run, "MainUI_Level"));
        Assert.Contains("Label  text=\"10000\"", run.Player);          // gold from the 101 reply
        Assert.Contains("Label  text=\"100/80\"", run.Player);         // stamina / the level's maximum (role_levelup)
    }

    [Fact]
    public void EnteringAClosedServerIsRefusedByTheLoginCode()
    {
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity + "show UI Root/UI_MAIN", dir =>
        {
            string list = Path.Combine(dir, "gateway/6001.json");
            File.WriteAllText(list, File.ReadAllText(list).Replace("\"openFlag\": 1", "\"openFlag\": 0"));
        });

        Assert.DoesNotContain("C0101_UserLoginReqMessage", run.Server);
        Assert.Contains("no object UI Root/UI_MAIN", run.Player);
    }
}
