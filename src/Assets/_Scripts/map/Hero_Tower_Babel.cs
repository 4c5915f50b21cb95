/// <summary>
/// 英雄之塔界面的标记 (TbcUIData)
/// </summary>
public static class Hero_Tower_Babel
{
    public const int isLevelPass = 2;
    public const int isLayerFinish = 1024;
}
