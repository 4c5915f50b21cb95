/*
 * Returns PlatFormManager.s_GatewayURL as both the login and the notice address, and handles the
 * version-check reply: a "status" of "1" sets VersionCheck.s_CheckType to 1 and moves version
 * checking to step 3, while any other status shows the reply's "info" text as an error.
 */
using LitJson;

//网关地址与网关消息处理
public class LoginNetMsgHander
{
    //网关地址(来自平台设置)
    public static string GETLoginRequestURL()
    {
        return PlatFormManager.s_GatewayURL;
    }

    //公告也走网关
    public static string GETNoticeURL()
    {
        return PlatFormManager.s_GatewayURL;
    }

    //版本检测返回
    public static void HandleVersionCheck(string msg)
    {
        JsonData jsonData = JsonMapper.ToObject(msg);
        string status = jsonData["status"].ToString();
        if (status == "1")
        {
            VersionCheck.s_CheckType = 1;
            GameVersionManager.SetVersionCheckStep(3);
        }
        else
        {
            UIManager.Instance().ShowErrorTextUI(jsonData["info"].ToString());
        }
    }
}
