// BattleMap flag (BattleMapFlag.SHOWPANEL)
public enum EPVPBATTLEMAP_FLAG
{
    OPEN_SELECT = 2,
}
