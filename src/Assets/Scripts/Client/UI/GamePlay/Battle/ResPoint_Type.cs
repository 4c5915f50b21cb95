// the resource point type that the resource loot screen compares (Res_Point.type)
public partial class ResPoint
{
    public const int TOWER = (int)ResType.Tower;
}
