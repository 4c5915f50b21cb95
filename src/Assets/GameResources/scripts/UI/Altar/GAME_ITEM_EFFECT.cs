/// <summary>
/// 物品光效的序号 (ResManager.LoadItemEffect -> AltarUIData.NotifyItemHaloLoaded)
/// </summary>
public static class GAME_ITEM_EFFECT
{
    /// <summary>
    /// Four distinct values, 1 to 4, one per item effect; none of them is 0.
    /// </summary>
    public const int GAME_ITEM_EFFECT_BAODIAN = 1;
    public const int GAME_ITEM_EFFECT_LAN = 2;
    public const int GAME_ITEM_EFFECT_ZI = 3;
    public const int GAME_ITEM_EFFECT_JIN = 4;
}
