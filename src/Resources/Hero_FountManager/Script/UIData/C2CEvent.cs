/// <summary>
/// 服务器回复的操作结果 (the status of a reply)
/// </summary>
public enum C2CEvent
{
    EventOprate_OK = 1,
}
