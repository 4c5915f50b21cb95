/*
 * Message number for the draw-card response, matching its C0600 class prefix.
 */
namespace drawcard
{
    //抽卡的消息号
    public enum drawcardMessage
    {
        C0600_DrawCardDrawRespMessageType = 600
    }
}
