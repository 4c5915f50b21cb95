//C0600 抽卡的 moduleType：1祭坛 2限时抽奖 3商店装备抽奖
public static class activity_equip_type
{
    public const int activity_equip_type_time = 3;
}
