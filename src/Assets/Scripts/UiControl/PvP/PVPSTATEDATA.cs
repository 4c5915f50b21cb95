//PvpUIData / PvpUIData2 的标记 (第0组, 按位), 界面在Update里检查
public enum PVPSTATEDATA
{
    INITED = 2,
    NEEDSETAWARDS = 8,              //刷新奖励列表
    NEEDREFUSHPLAYERFIGHT = 16,     //刷新布阵的队伍
    NEEDINITSKILL = 32,             //刷新布阵的技能
    ALREADYINIT = 64,               //刷新布阵的页签
    NEEDINITTACTICSDATA = 128,      //刷新选中技能的名字
    NEEDLOADPAGE = 256,             //切换页面
    NEEDINITOPPLAYER = 512,         //刷新对手
    NEEDUPTATESKILL = 1024,         //刷新防守阵容
    NEEDSENDFIGHT = 2048,           //阵型保存后转到下一状态
    RECORD = 4096,                  //打开战报
}

public enum PVPMODELSTATE
{
    NEEDINIT = 4,                   //刷新整个界面
    NEEDENTER = 16,                 //匹配成功, 隐藏取消按钮
}

public enum PVPSTATEMODEL
{
    WAITENTER = 8,                  //匹配中, 显示取消按钮
    ISWAITING = 64,                 //隐藏匹配界面
    CHANGETEAM = 131072,            //刷新防守阵容
    ISINBATTLE = 8388608,           //进入PVP战斗
}
