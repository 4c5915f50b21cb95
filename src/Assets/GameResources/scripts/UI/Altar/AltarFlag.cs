/// <summary>
/// AltarUIData's flags (group 0) that AltarNewUI checks; the numbers are those of AltarUIFlag that MainUI and IconFrame set
/// </summary>
public enum AltarFlag
{
    RECONFIG = 2,               //刷新祭坛配置
    CAMERA_BUILDDING_OPEN = 4,  //祭坛场景相机打开
    ALTAR_AGAIN_CONSUME = 8,    //刷新消耗
    INTO_ALTAR = 16,            //收起面板,播放进入动画
    LANTERN_ROTATION = 32,      //球转动
    START_SHOW = 64,            //展示获得的物品
    SET_SHOW = 128,             //物品逐个飞出
    CAG_CLOSE = 256,            //关闭相机与领奖面板
    CAG_OPEN = 512,             //打开相机与领奖面板
}
