//网关消息
public class HttpGateway
{
    public string info;
    public string url;
    public SendType type;
    public SendFun fun;
    /// <summary>
    /// When true, HttpManager shows the waiting screen until the reply arrives.
    /// </summary>
    public bool needWait;
}
