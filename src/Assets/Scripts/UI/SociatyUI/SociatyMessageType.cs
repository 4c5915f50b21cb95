//公会操作结果的消息类型(MessageHandle 收到回复后交给 SociatyUIData.SetMessagePanel)
public enum SociatyMessageType
{
    RemoveSociatySucess,    //被移出公会
    LeaderChangeSuccess,    //会长转让成功
    RemoveMemberSuccess,    //踢出成员成功
    AddMemberSuccess,       //审批通过, 加入新成员
    MemberStepSuccess,      //任免长老成功
    CreateSociatySuccess,   //创建公会成功
    RefuseMemberSuccess,    //拒绝申请成功
    DismissSociatySuccess,  //解散公会成功
    ExitSociatySuccess = RemoveSociatySucess,     //退出公会成功: 同样离开公会
}
