//组队副本的请求/回复(TeamUIData.SendTeamUiMsg / ParseTeamUIMsg)
public enum TEAMUIMSG
{
    INIT,       //1950 副本列表
    INITTEAM,   //1951 队伍信息
    ENTER,      //1951 进入
    REFRESH,    //1951 刷新
    CREATE,     //1951 创建
    SETHERO,    //1952 上阵英雄
    AUTOADD,    //1953 快速加入设置
    EXIT,       //1954 离开队伍
    INVITE,     //1955 邀请
    ACCEPT,     //1956 接受邀请
    OPENBOX,    //1957 开宝箱
    STARFIGHT,  //1958 开始战斗
    END,        //1959 战斗结束
    WIN,
    FAIL,
    FRIENDLIST, //235 好友列表
}
