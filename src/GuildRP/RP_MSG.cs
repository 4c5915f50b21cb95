//公会红包的请求/回复(SocialRedPackUIData.SendRPUiMsg / ParseRPUIMsg)
public enum RP_MSG
{
    MAIN_INIT,  //936 红包面板
    GETMAIN,    //937 抢公会红包
    SEND,       //938 发红包
    RANK,       //939 幸运排行
    PERLIST,    //940 个人红包列表
    GETPER,     //941 领个人红包
}
