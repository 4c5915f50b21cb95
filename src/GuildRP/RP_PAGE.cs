//公会红包界面的页面(SocialRedPackUI.ShowPage)
public enum RP_PAGE
{
    NONE,
    MAIN,   //公会红包
    SEND,   //发红包
    GET,    //抢红包
}
