/// <summary> flags of HeadUIData (and the main screen's head icon) that HeadUI and MainUI check </summary>
public enum ConstDefineEnum : uint
{
    HeadUIData_Falg_HEADUI_INIT = 1,
    HeadUIData_Falg_HEADLIST_INIT = 2,
    HeadUIData_Falg_BORDERLIST_INIT = 4,
    HeadUIData_Falg_HEADUIICON_INIT = 8,
    HeadUIData_Falg_CHANGE_HEAD = 16,
    HeadUIData_Falg_CHANGE_BORDER = 32,
    HeadUIData_Falg_SHOW_BORDER_EXPLAIN = 64,
    HeadUIData_Falg_HEADUI_CLOSE = 128,
    HeadUIData_Falg_NameProto_INIT = 256,
    HeadUIData_Falg_GMPROTO_INIT = 512,
    MainUIData_Falg_HEADICON_INIT = 268435456
}
