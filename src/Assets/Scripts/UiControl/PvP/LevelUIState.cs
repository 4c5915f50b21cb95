//LevelUIData 的标记 (第1组)
public enum LevelUIState
{
    NEEDSHOW = 4,   //打开了别的面板, 关闭关卡面板
}
