/// <summary>
/// Shop kinds; the only member, EQUIP, has the value 0.
/// </summary>
public enum ShopType
{
    EQUIP
}
