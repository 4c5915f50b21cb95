// BattleUIData group 0 flags of the skip button (BattleUI's BUD_NEED_SKIP / BUD_NO_NEED_SKIP)
public static class BattleUIFlags
{
    public const int FLAG_SKIP = 33554432;
    public const int FLAG_SKIP_BTN = 67108864;
}
