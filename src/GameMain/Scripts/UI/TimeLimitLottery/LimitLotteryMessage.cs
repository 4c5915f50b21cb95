//限时抽奖的消息号
public enum LimitLotteryMessage
{
    /// <summary>
    /// Each member's value equals the message number written in its name.
    /// </summary>
    C1317_LimitDrawInfoRespMessageType = 1317,
    C1318_LimitDrawPointRewardRespMessageType = 1318
}
