//服务器列表中的一个服务器
public class ServerData
{
    public int ServerID;
    public string ServerName = string.Empty;
    /// <summary>
    /// Parsed by JsonDataDeal from the reply's openFlag with int.Parse.
    /// </summary>
    public int OpenFlag;
    public string Ip = string.Empty;
    public int Port;
}
