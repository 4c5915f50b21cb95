//the names LevelUI and MessageHandle give TbcUIData's flags (the numbers TbcUI checks, group 0)
public partial class TbcUIData
{
    public enum TbcUI_Flag : uint
    {
        TbcUIData_Active = TbcUIFlag.ShowPanel,
        TbcUIData_EnterFormationSelectPadIndex = TbcUIFlag.EnableCover,
        TbcUIData_EnterFormationSelectPadIndex_DiWeiFinish = TbcUIFlag.DisableCover,
    }

    public const int SHOW_VIP_GIFT = TbcUIFlag.RefreshTime;  //vip 变化: 重置次数
    public const int CLOSE = TbcUIFlag.EnterFight;           //1201 开战成功: 进入战斗
}
