// names of the glyph raid screen's flags (the numbers RaidGlyphUI checks, group 0)
public partial class RaidGlyphUIdata
{
    public enum RaidGlyphUI_Flag : uint
    {
        RaidGlyphUIData_Active = 4,                                  // show the panel again
        RaidGlyphUIData_EnterFormationSelectPadIndex = 32,           // cover on
        RaidGlyphUIData_EnterFormationSelectPadIndex_DiWeiFinish = 64, // cover off
    }

    public const int RGUI_UNLOCK = 8;   // the battle started: leave the level scene and load it (BattleUI clears 8 on exit)
    public const int RGUI_BEGIN = 16;   // swept: refresh the battle info
}
