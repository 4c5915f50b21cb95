/// <summary>
/// 加载类型 the glyph raid passes to GAMESTATE.LOADING (a LOADING_TYPE number)
/// </summary>
public enum LoadingType
{
    EBATTLE = (int)LOADING_TYPE.ENTER_RAID_GLYPH,
}
