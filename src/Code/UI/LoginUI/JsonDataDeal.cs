/*
 * Parses the login reply held in ServerUIData.s_ServerJsonData into s_UserId and a list of
 * ServerAreaData, each with its ServerData entries. It also records the largest server count of
 * any area. AnalysisJson clears the previous list and maximum first. A null reply therefore leaves
 * the list empty and the maximum at 0, while s_UserId keeps its old value.
 */
using System.Collections.Generic;
using LitJson;

/// <summary>
/// Reads the gateway's login reply (ServerUIData.s_ServerJsonData):
/// {"status":"1","userId":"..","tokenId":"..","areaList":[{"areaName":"..","serverList":[{"serverId":1,"serverName":"..","openFlag":1,"ip":"127.0.0.1","port":8081}]}]}
/// </summary>
public class JsonDataDeal
{
    public static string s_UserId = string.Empty;
    public static List<ServerAreaData> s_ServerAreaList = new List<ServerAreaData>();
    //一个区里最多的服务器个数
    public static int s_ServersAreaMaxCount = 0;

    public static void AnalysisJson()
    {
        s_ServerAreaList.Clear();
        s_ServersAreaMaxCount = 0;
        JsonData jsonData = ServerUIData.s_ServerJsonData;
        if (jsonData == null)
        {
            return;
        }
        s_UserId = jsonData["userId"].ToString();
        JsonData areaList = jsonData["areaList"];
        for (int i = 0; i < areaList.Count; i++)
        {
            JsonData area = areaList[i];
            ServerAreaData areaData = new ServerAreaData();
            areaData.AreaName = area["areaName"].ToString();
            JsonData serverList = area["serverList"];
            for (int j = 0; j < serverList.Count; j++)
            {
                JsonData server = serverList[j];
                ServerData data = new ServerData();
                // Numbers go through ToString and int.Parse, so both a JSON number and a numeric
                // string parse.
                data.ServerID = int.Parse(server["serverId"].ToString());
                data.ServerName = server["serverName"].ToString();
                data.OpenFlag = int.Parse(server["openFlag"].ToString());
                data.Ip = server["ip"].ToString();
                data.Port = int.Parse(server["port"].ToString());
                areaData.ServerDataList.Add(data);
            }
            // Example: areas holding 3 and 5 servers leave s_ServersAreaMaxCount at 5.
            if (areaData.ServerDataList.Count > s_ServersAreaMaxCount)
            {
                s_ServersAreaMaxCount = areaData.ServerDataList.Count;
            }
            s_ServerAreaList.Add(areaData);
        }
    }
}
