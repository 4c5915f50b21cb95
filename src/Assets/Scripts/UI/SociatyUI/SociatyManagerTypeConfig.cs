//SociatyManagerUIData.mType: 0管理 1入会审批
public enum SociatyManagerTypeConfig
{
    SociatyManager = 0,
    MemberManager = 1,
}
