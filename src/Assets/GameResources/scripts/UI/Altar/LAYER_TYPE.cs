/// <summary>
/// 场景层 (the altar's building camera draws layer 11)
/// </summary>
public enum LAYER_TYPE
{
    UI_BUILDING = 11,
}
