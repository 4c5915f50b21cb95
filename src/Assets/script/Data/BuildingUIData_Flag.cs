// the flag that makes the building list screen (BuildingUI) refresh
public partial class BuildingUIData
{
    public const int REFRESH = 1;
}
