/// <summary>
/// 用 MessageHandle.RegisterMessage 注册的回复消息号
/// </summary>
public enum ProtoIndexes
{
    C_LUMBER_AWARD_RESP = 141,
    C_STATUE_LEVELUP_RESP = 1032,
    C_STATUE_SUPERLEVELUP_RESP = 1033,
}
