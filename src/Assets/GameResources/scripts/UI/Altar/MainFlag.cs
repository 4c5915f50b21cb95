/// <summary>
/// MainUIData's flags that the altar sets: the bits MainUI checks (NORMAL_ALTAR, RELOAD_DATA, BELLS in group 0; TAB_BUTTON, PLAY_ANIM in group 1)
/// </summary>
public enum MainFlag
{
    RELOAD_DATA = 65536,        //刷新主界面信息
    NORMAL_ALTAR = 131072,      //金币不足,打开点金手
    BELLS = 67108864,           //展示获得的英雄
    PLAY_ANIM = 1024,           //收起主界面
    TAB_BUTTON = 4096,          //显示主界面下方按钮
}
