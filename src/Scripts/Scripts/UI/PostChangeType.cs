//邮箱界面的刷新标记(PostboxUIData 组0 的位, Postbox 点击一封信设 4)
public enum PostChangeType
{
    List = 1,   //刷新邮件列表
    Read = 2,   //读信/领附件完成
    Set = 4,    //打开一封信
    Delete = 8, //关闭信件面板
}
