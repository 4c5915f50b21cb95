//the names MessageHandle and ShopUI give SociatyUIData's flags (the numbers SociatyUI, SociatyChangeInfoPanel and SociatyFunctionUI check)
public partial class SociatyUIData
{
    public const int INIT = mNoSociatyFlag;                         //公会列表返回: 打开/刷新未加入公会面板
    public const int NOTICE = 64;                                   //公告修改成功(SociatyChangeInfoPanel)
    public const int MANAGER_FLAG = mJinruRenMian;                  //入会申请列表返回: 入会审批
    public const int LOG_FLAG = mJinruRiZhi;                        //公会日志返回
    public const int BACK_NOTICE = mOpenHeroCampPanel;              //派遣信息返回: 佣兵营地
    public const int REFRESH_GOLDMINER_NO = mEnterHaveSociatyFlag;  //寻宝结束: 刷新功能红点
    public const int REFRESH_SCIENCE = mOpenSciencePanel;           //捐献面板返回: 研究所
    public const int HEROTRAIN = mOpenHeroTrainPanel;               //训练所信息返回

    //从公会商店回到公会场景
    public static class ELE_FLAG_ID
    {
        public const int SCROLL_HORIZONTAL_INIT = mShowParticle;
        public const int ENABLE_BACK_MAIN = mShowExitButtonFlag;
    }
}
