/// <summary>
/// 引导特殊跳转的目标步 (GuideManager.sSpecialTo)
/// </summary>
public static class TriggerToType
{
    public const int BUILD_ARCANE = 7;
}
