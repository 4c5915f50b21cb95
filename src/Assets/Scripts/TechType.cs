/// <summary>
/// 公会科技类型 (TechData.m_Type 的值, 951 消息的 type)
/// </summary>
public enum TechType
{
    None = 0,
    GuildLevel = 1,
    Laboratory = 2,
    GoldMiner = 3,
    TarotCard = 4,
    RedPacket = 5,
}
