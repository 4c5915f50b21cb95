// the depot screen's flags (group 0): the numbers of DepotUIFlag that DepotUI, DepotItemInfo and MainUI use
public partial class DepotUIData
{
    public const int DEPOTUI_EXIT = DepotUIFlag.DepotUIClose;
    public const int DEPOTUI_INIT = DepotUIFlag.DepotUIFresh;
    public const int DEPOTUI_ITEM_INIT = DepotUIFlag.DepotUIFresh;
    public const int DEPOTUI_CONTENTSINFOINIT = DepotUIFlag.DepotUIInfoDisplay;
    public const int DEPOTUI_CONTENTSINFOCLOSE = DepotUIFlag.DepotUIInfoClose;
    public const int DEPOTUI_SELLINFOCLOSE = DepotUIFlag.DepotUISellInfoClose;
    public const int DEPOTUI_BOCCONTENTSINFOINIT = DepotUIFlag.DepotUIGlyphInfoDisplay;
    public const int DEPOTUI_DETAILPANELCLOSE = DepotUIFlag.DepotUIDetailInfoClose;
    public const int DEPOTUI_RESETPOS = 512;

    // set by MessageHandle when the goods change: the list is built again with the new counts
    public const int REFRESH_DEPOT = DEPOTUI_INIT;
    public const int REFRESH_GLYPH = DEPOTUI_INIT;
    public const int HIDE_GOOD_PANEL = DEPOTUI_CONTENTSINFOCLOSE | DEPOTUI_INIT;
    public const int HIDE_INFO = DEPOTUI_SELLINFOCLOSE;
    public const int REFRESH_MONEY = 1024;
}
