// resource point types (Res_Point.type)
public enum RESPOINT_TYPE
{
    RESPOINT_JIUDIAN = 0,
}
