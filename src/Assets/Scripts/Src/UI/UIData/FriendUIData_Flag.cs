//the names MessageHandle and FriendItem give FriendUIData's flags (the FriendUIDataFlag numbers FriendUI checks)
public partial class FriendUIData
{
    public const int LIST = FriendUIDataFlag.InitList;                      //列表返回
    public const int ACCEPT = FriendUIDataFlag.RefreshReceiveItem;          //领取体力
    public const int ACCEPTALL = FriendUIDataFlag.RefreshReceiveItems;      //一键领取
    public const int PROMISE = FriendUIDataFlag.RefreshGiveItem;            //赠送体力
    public const int PROMISEALL = FriendUIDataFlag.RefreshGiveItems;        //一键赠送
    public const int REFRESH = FriendUIDataFlag.CloseRolePanel;             //删除好友
    public const int APPLY_SINGLE = FriendUIDataFlag.RefreshShenQingItem;   //同意申请
    public const int APPLY_ALL = FriendUIDataFlag.RefreshShenQingItems;     //全部同意
    public const int WORD = FriendUIDataFlag.ChangeQianMing;                //修改签名
    public const int NUM = FriendUIDataFlag.RefreshFriendCount;             //好友数量

    public static class FriendUIFlag
    {
        public const int FRIEND_INFO = FriendUIDataFlag.OpenRolePanel;
    }
}
