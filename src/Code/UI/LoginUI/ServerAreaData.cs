/*
 * One area of the login server list: its name and its servers.
 */
using System.Collections.Generic;

//服务器列表中的一个区
public class ServerAreaData
{
    public string AreaName = string.Empty;
    public List<ServerData> ServerDataList = new List<ServerData>();
}
