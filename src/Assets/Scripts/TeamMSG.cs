//组队界面的面板标记(TeamUI: 256 关闭英雄选择, 512 关闭好友邀请)
public static class TeamMSG
{
    public const int INIT = 256;
    public const int INVITE = 512;
}
