/// <summary>
/// 角色属性类型 (AttriTypeValueItem.attriType of C0116): 12 the equipment star stones HeroData keeps in m_EquipStar
/// </summary>
public enum EAttriType
{
    ROLE_ATTR_QUALITY = 12,
}
