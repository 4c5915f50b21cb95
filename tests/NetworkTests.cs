using System.IO;
using Xunit;

// Requests the game sends through NetManger/HttpManager, answered by the server stand-in, back into MessageHandle.
public class NetworkTests
{
    /// <summary>
    /// The answer's frames are unknown, tip, error, in that order. With the unknown one first, the
    /// tip and the error box showing prove that a skipped frame does not stop the frames after it.
    /// </summary>
    [Fact]
    public void EveryFrameOfAnAnswerReachesMessageHandleInTurnAndUnknownOnesAreSkipped()
    {
        // the rank button's request is answered by a frame the game does not know, a tip and an error reply (C0002)
        GameRun.Result run = GameRun.Play(GameRun.ToMainCity +
            "click UI Root/UI_MAIN/UI_MainUI/TopLeft/BottomOffset/MainUI_rank\nwait 1\nshow UIRoot3\nshow UIRoot4", dir =>
            File.WriteAllText(Path.Combine(dir, "1100.json"), "[{\"cmd\": -32000}," +
                "{\"cmd\": -3, \"type\": \"common.C0003_TipNotifyMessage\", \"fields\": {\"msgContext\": \"Rankings open at 20:00\"}}," +
                "{\"cmd\": -2, \"type\": \"common.C0002_ErrorRespMessage\", \"fields\": {\"info\": \"No ranking yet\"}}]"));

        Assert.Contains("http <- 1100 rank.C1100_RankBaseInfoReqMessage {\"rankId\":8,\"idType\":1}", run.Server);
        // This log line is the only trace of the frame with cmd -32000.
        Assert.Contains("http unknown message -32000", run.Player);
        Assert.Contains("UI_PopMsgUI(Clone)  text=\"Rankings open at 20:00\"", run.Player);
        Assert.Equal("text=\"No ranking yet\"", GameRun.Shown(run, "content"));   // the error box
        // The waiting screen closes even though the answer ends in an error reply.
        Assert.DoesNotContain("UI_WaitingUI(Clone)", run.Player);                  // closed by the answer
    }
}
