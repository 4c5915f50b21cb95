/// <summary>
/// 加载类型 the trial passes to GAMESTATE.LOADING (a LOADING_TYPE number)
/// </summary>
public enum MainCity_Type
{
    MainCity_Type_Level = (int)LOADING_TYPE.ENTER_INFINITE_TRAIL,
}
