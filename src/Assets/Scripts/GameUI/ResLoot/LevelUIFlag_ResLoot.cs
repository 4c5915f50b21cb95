// what the resource loot screen sets on the level screen (group 1) when it closes or goes back to the city
public static partial class LevelUIFlag
{
    public const int CLOSE = EnableMapSelectPanel;
    public const int DYNAMICEQUIP = 0x00002000;
}
