// names of the other-city screen's flags (the numbers MapOtherCityUI checks, group 0)
public partial class MapOtherCityUIData
{
    public enum MapOtherCityUI_Flag : uint
    {
        MapOtherCityUIData_EnterFormationSelectPadIndex = 16,            // cover on
        MapOtherCityUIData_EnterFormationSelectPadIndex_DiWeiFinish = 32, // cover off
    }
}
