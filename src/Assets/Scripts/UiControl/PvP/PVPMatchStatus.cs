//1v1匹配申请的类型 (C1252 type)
public enum PVPMatchStatus
{
    ON = 1,     //开始匹配
    OFF = 2,    //取消匹配
}
