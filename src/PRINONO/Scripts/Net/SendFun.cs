//网关消息返回后的处理
public enum SendFun
{
    /// <summary>
    /// HttpManager.OnGatewayMessage picks the reply's handler by this value.
    /// </summary>
    VersionCheck,
    GateWayLogIn,
    Notice,
}
