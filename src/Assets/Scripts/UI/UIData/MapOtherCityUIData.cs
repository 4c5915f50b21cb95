using UnityEngine;

//事件界面
public class MapOtherCityInfo
{
    public int eventId;//事件id
    /// <summary>
    /// 0 means the event has ended, not that it is unset.
    /// </summary>
    public int state; //1 进行中 2 恢复中 3 剩余 0 已结束
    public ArenaPlayer ownerItem;//玩家信息
    public float refreshCd;//倒计时
    public long realTimeSinceStart;//开始倒计时时间
}
