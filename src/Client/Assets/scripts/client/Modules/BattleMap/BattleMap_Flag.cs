// the war gulch screen's names for the BattleMapFlag bits
public partial class BattleMap
{
    public const int Flag_TimeOfskill = BattleMapFlag.RESTSKILLCD;
    public const int Flag_EnterScene = BattleMapFlag.ENTERBATTLE;       // a fight on the map loads: the map's controls hide
    public const int Flag_SetMyResPoint = BattleMapFlag.SHOWMYRES;
    public const int Flag_SetOtherResPoint = BattleMapFlag.SHOWOTHERRES;
    public const int Flag_SetMyResCount = BattleMapFlag.SHOWMYRESCOUNT;
    public const int Flag_SetOtherResCount = BattleMapFlag.SHOWOTHERRESCOUNT;
    public const int Flag_StartBattle = BattleMapFlag.REFRESH_TIME;
    public const int Flag_NearEnd = BattleMapFlag.REFRESH_TIME2;
    public const int Flag_Result = BattleMapFlag.SHOW_RESULT;
    public const int Flag_ShowDetail = BattleMapFlag.SHOW_RANKS;
    public const int Flag_ShowMuBiao = BattleMapFlag.SHOW_MUBIAO;
    public const int Flag_EnterBattle = BattleMapFlag.SHOWPANEL;        // the map has loaded: its screen shows
    public const int Flag_ExitScene = BattleMapFlag.EXITBATTLE;
    public const int Flag_Msg = BattleMapFlag.SHOWMSG;
}
