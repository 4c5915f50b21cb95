// the level-up screen's flags (group 0): INIT closes it after an upgrade (BuildLevelUpUI checks 1)
public partial class BuildLevelUpUIData
{
    public const int INIT = 1;

    public enum Flag
    {
        IF_MAINBUILD = 2,
    }
}
