/// <summary>
/// 引导特殊跳转的起始步 (GuideManager.sSpecialForm)
/// </summary>
public static class TriggerFormType
{
    public const int GOTO_BUILDING = 6;
}
