//竞技场(3队)界面的页面
public enum PVPUIPAGE
{
    NONE,
    MAIN,       //主页面
    BUZHEN,     //布阵
    DUISHOU,    //对手
    SKILL,      //技能
}

//队伍线: 防守 / 进攻
public enum TEAMLABLE
{
    DIFEND = 0,
    ATK = 1,
}

//队伍线的状态
public enum TEAMSTATE
{
    NORMAL = 0,
    MODIFY = 1,     //调整中, 未保存
}

//奖励页签
public enum AWARDSINDEX
{
    DAY = 0,
    WEEK = 1,
    SECTION = 2,
}

//保存阵型后要做的事 (m_NextState)
public enum PVPMODEL
{
    NULL = 0,
    HIDE_PAGE = 1,  //返回上一级页面
    SAVE_DEF = 2,   //切到防守
    SAVE_ATK = 3,   //切到进攻
}
