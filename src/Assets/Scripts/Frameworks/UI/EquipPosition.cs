/// <summary>
/// 英雄装备位 (MHeroEquipItem.position, index of ActorData.m_Equip): the weapon awakens with the hero's star-up skill,
/// the two mounts with the star-init attributes
/// </summary>
public enum EquipPosition
{
    POSITION_WEAPON = 0,
    POSITION_MOUNT1 = 4,
    POSITION_MOUNT2 = 5,
}
