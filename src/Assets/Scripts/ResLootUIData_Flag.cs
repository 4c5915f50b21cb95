// flags other screens set on the resource loot screen (the ResLootFlag numbers ResLootUI checks, group 0)
public partial class ResLootUIData
{
    public const int HIDEREVENGEINFO = (int)ResLootFlag.CLOSE;

    public enum ResLootUI_Flag : uint
    {
        ResLootUIData_Active = (uint)ResLootFlag.ENABLECOLLIDER,                                  // show the panel again
        ResLootUIData_EnterFormationSelectPadIndex = (uint)ResLootFlag.COVER_OPEN,              // cover on
        ResLootUIData_EnterFormationSelectPadIndex_DiWeiFinish = (uint)ResLootFlag.COVER_CLOSE, // cover off
    }
}
