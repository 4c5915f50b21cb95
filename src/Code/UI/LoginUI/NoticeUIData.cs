/*
 * Builds and sends the signed notice request and handles its reply. The body is a JSON of command,
 * app and channel IDs. That JSON is joined with a key string and MD5-hashed to make the signature.
 * The URL-escaped body is then joined with the signature and queued on NetManger's gateway queue.
 * The reply is kept for NoticeUI: state "8000" opens the notice, and any other state opens the
 * reading screen.
 */
using UnityEngine;
using LitJson;
public class NoticeUIData {
					
	public string commandIdKey="commandId";
	public string appIdKey="appId";
	public string channelIdKey="channelId";
	
	public short commandIdValue=6101;
	public int appIdValue=7;
	public int channelIdValue=1501;

					
	public static StateTypr type=StateTypr.none;
	public static string s_NoticeMsg;
	public static string contentStr=string.Empty;
	public static string s_GameNoticeDes;


	public static void NoticeRequestData(NoticeUIData args)
	{
		type=StateTypr.State_Notive;
		//設定JSon資料		
		JsonData jsonData = new JsonData();
		// The signing calls below pass 6101 and 7 as literals, not these fields, so body and
		// signature values must change together.
		jsonData[args.commandIdKey]=(int)args.commandIdValue;
		jsonData[args.appIdKey]=args.appIdValue;
		jsonData[args.channelIdKey]=PlatFormManager.s_ChannelId;
		string content = jsonData.ToJson();

		string keyStr=StringConnect.ConnectStrRule(6101,7,PlatFormManager.s_ChannelId,content,"key","SIGN_KEY_PLACEHOLDER");
		string signStr=string.Empty;
		signStr=MD5SignAlgorithm.GetMD5String(keyStr);
		// The signature covers the raw JSON, while the body that is sent is the escaped form.
		string newContent=System.Uri.EscapeDataString(content);
		//最終字串組裝		
		contentStr=StringConnect.ConnectStrRule(6101,7,PlatFormManager.s_ChannelId,newContent,"sign",signStr);
	
		NetManger.Instance().AddGatewayMessage(contentStr,LoginNetMsgHander.GETNoticeURL(),SendType.Http_String,SendFun.Notice,true);
	}

	public static void ShowRegisterUI()
	{
		UIManager.Instance().ShowUI(GAMEUI.UI_READING);
	}
	
	public static void HandleMsg(string msg)
	{
		// Stored before the state check, so NoticeUI reads this reply whichever screen opens.
		s_NoticeMsg=msg;
		JsonData jsonData = JsonMapper.ToObject(msg);
		string status=jsonData["state"].ToString();
		
		if(status.Equals("8000"))
		{
			UIManager.Instance().CloseWaiting();
			UIManager.Instance().ShowUI(GAMEUI.UI_NOTICE);
		}
		else
		{
			UIManager.Instance().CloseWaiting();
			UIManager.Instance().ShowUI(GAMEUI.UI_READING);
		}
		type=StateTypr.none;
	}

}
