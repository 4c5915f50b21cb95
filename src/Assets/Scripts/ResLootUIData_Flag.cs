// flags other screens set on the resource loot screen (the ResLootFlag numbers ResLootUI checks, group 0)
public partial class ResLootUIData
{
    // set by the 675 reply (the attack accepted): ResLootUI leaves the map for the attack's battle (its RETURN_MAIN
    // handler, the only one that loads from the pad; the battle's exit closes the pad with CLOSE)
    public const int HIDEREVENGEINFO = (int)ResLootFlag.RETURN_MAIN;

    public enum ResLootUI_Flag : uint
    {
        ResLootUIData_Active = (uint)ResLootFlag.ENABLECOLLIDER,                                  // show the panel again
        ResLootUIData_EnterFormationSelectPadIndex = (uint)ResLootFlag.COVER_OPEN,              // cover on
        ResLootUIData_EnterFormationSelectPadIndex_DiWeiFinish = (uint)ResLootFlag.COVER_CLOSE, // cover off
    }
}
