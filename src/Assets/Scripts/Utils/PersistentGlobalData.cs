public class PersistentGlobalData
{
    //进入战斗的加载类型 (LOADING_TYPE 的值)
    public enum BattleType
    {
        BattleType_PVPBest = 9,     //LOADING_TYPE.ENTER_PVP2
    }
}
