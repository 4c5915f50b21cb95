/*
 * Handles the gateway's login reply. A status of "1" stores the reply as the server JSON for
 * ServerUIData and requests the notice. Any other status shows the reply's info text as an error.
 */
using UnityEngine;
using LitJson;
public class LoginUIData {

	public static string s_UUID=string.Empty;

	public static void HandleGateWayMsg(string msg)
	{
		JsonData jsonData = JsonMapper.ToObject(msg);
		string status = jsonData["status"].ToString();
		if(status == "1")
		{
			// Parsed again, so ServerUIData gets its own JsonData object separate from the local
			// one.
			ServerUIData.s_ServerJsonData = JsonMapper.ToObject(msg);
			NoticeUIData noticeUIData = new NoticeUIData();
			NoticeUIData.NoticeRequestData(noticeUIData);
		}
		else
		{
			string error = jsonData["info"].ToString();
			if(error!=null)
			{
				UIManager.Instance().ShowErrorTextUI(error.ToString());
			}
		}
	}
}
