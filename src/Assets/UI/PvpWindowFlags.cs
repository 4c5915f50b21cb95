//对手条目点击后给 PvpUIData2 设的标记
public class PvpWindowFlags
{
    public const int First_Fight = PvpUIData2.SETDUISHOU;           //挑战
    public const int OpenOppDetailFlag = PvpUIData2.FIGHT_DISHOU;   //查看对手
}
