/// <summary>
/// 确认框 OK 按钮回传的 id (Show 的 functionID)
/// </summary>
public static class BUTTONID
{
    public const int OK = 0;
}
