//巅峰对决(PvpBestUIData)收发的消息
public enum PvpBestMsg
{
    INIT,       //面板 1650
    INFO,       //押注面板 1651
    TOUZHU,     //押注 1652
    CONNECT,    //连接socket
    LOGIN,      //socket登录
    ENTER,      //报名匹配 1653
    CANCEL,     //取消匹配 1653
    SAiZHI,     //赛制 1654
    AWARD,      //奖励 1656
    FIGHT,      //开始战斗
    STOP,       //阶段结束, 刷新
    MEMBERUP,   //上阵 1657
    SWITCH,     //换人 1658
}
