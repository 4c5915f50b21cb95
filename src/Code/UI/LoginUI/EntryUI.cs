/*
 * Drives the server entry screen. Each enable parses the server data, picks the selected area and
 * server indices, and passes that server to NetManger as the connect target. It then shows the
 * server's name with a state sprite. On the first entry the indices come from the user's saved
 * server ID. The selection lives in static fields on ServerListUI, ServerUI and EntryUIData, so
 * other screens can change it, and Update repaints when EntryUIData.Change is raised. The enter
 * button either refuses with a popup or switches to game HTTP and sends the login proto.
 */
using UnityEngine;

public class EntryUI : MonoBehaviour {
	
	/// <summary>
	/// Limits the saved-server lookup to one enable. SavaEntryGameCurrentIndex sets it back to
	/// true, so the next enable looks the saved ID up again.
	/// </summary>
	public static bool firstEnter=true;
	
	private GameObject ServerButton;
	private GameObject EntryButton;
	private UISprite StateBg;
	/// <summary>
	/// Static, so it holds the label found by the most recent Awake of any EntryUI.
	/// </summary>
	private static UILabel CurrentServerLabel;
	
	/// <summary>
	/// Indices captured when entry is confirmed, kept apart from the live selection that the server
	/// screens keep changing.
	/// </summary>
	public static int EntryGameListIndex=0;
	public static int EntryGameServerIndex=0;
	
	// Use this for initialization
	void Awake () {
		ServerButton=transform.Find("ServerButton").gameObject;
		CurrentServerLabel=ServerButton.transform.Find("CurrentServerLabel").GetComponent<UILabel>();
		EntryButton=transform.Find("EntryButton").gameObject;
		StateBg=ServerButton.transform.Find("StateBG").GetComponent<UISprite>();
		UIEventListener.Get(ServerButton).onClick=OnClickServerButton;
		UIEventListener.Get(EntryButton).onClick=OnClickEntryButton;
	}
	
	void OnEnable()
	{

		// Parsed again on every enable, so the bounds checks below run against the latest server
		// list.
		JsonDataDeal.AnalysisJson();
		
		// Cleared first, so a flag that matches no case below leaves the label blank instead of
		// showing an old name.
		CurrentServerLabel.text=string.Empty;
		
		if(firstEnter)
		{
			firstEnter=false;
			
			ServerListUI.s_ServerListIndex=0;
			ServerUI.s_ServerIndex=0;
			
			// The key is the user ID plus a fixed suffix. GetInt returns 0 for a missing key, so 0
			// means nothing saved. Example: a saved ID found at area 2, slot 5 gives indices 2 and
			// 5; if it is not found, both stay at 0.
			int findserverid=PlayerPrefs.GetInt(JsonDataDeal.s_UserId+"SaveServerIndex");
			if(findserverid!=0)
			{
				bool isFind=false;
				for(int i=0;i<JsonDataDeal.s_ServerAreaList.Count;++i)
				{
					for(int j=0;j<JsonDataDeal.s_ServerAreaList[i].ServerDataList.Count;++j)
					{
						if(JsonDataDeal.s_ServerAreaList[i].ServerDataList[j].ServerID==findserverid)
						{
							ServerListUI.s_ServerListIndex=i;
							ServerUI.s_ServerIndex=j;
							isFind=true;
							// This break leaves only the inner loop; the isFind check below ends
							// the outer one.
							break;
						}
					}
					
					if(isFind)
					{
						break;
					}
				}
			}
			
		}
		
		// Guards against an empty or shorter list. When it fails, EntryUIData keeps its previous
		// name and flag, and the connect data is not updated.
		if(ServerListUI.s_ServerListIndex<JsonDataDeal.s_ServerAreaList.Count && ServerUI.s_ServerIndex<JsonDataDeal.s_ServerAreaList[ServerListUI.s_ServerListIndex].ServerDataList.Count)
		{
			EntryUIData.CurrentServer=JsonDataDeal.s_ServerAreaList[ServerListUI.s_ServerListIndex].ServerDataList[ServerUI.s_ServerIndex].ServerName;
			EntryUIData.CurrentServerFlag=(int)JsonDataDeal.s_ServerAreaList[ServerListUI.s_ServerListIndex].ServerDataList[ServerUI.s_ServerIndex].OpenFlag;
			
			string Address=JsonDataDeal.s_ServerAreaList[ServerListUI.s_ServerListIndex].ServerDataList[ServerUI.s_ServerIndex].Ip;
			string port=JsonDataDeal.s_ServerAreaList[ServerListUI.s_ServerListIndex].ServerDataList[ServerUI.s_ServerIndex].Port.ToString();
			string Id=JsonDataDeal.s_ServerAreaList[ServerListUI.s_ServerListIndex].ServerDataList[ServerUI.s_ServerIndex].ServerID.ToString();
	
			NetManger.Instance().SetConnectData(JsonDataDeal.s_ServerAreaList[ServerListUI.s_ServerListIndex].ServerDataList[ServerUI.s_ServerIndex]);
			
			ServerUIData.serverId=int.Parse(Id);
		}

		// Flags -127, -1 and 0 show Maintain, 1 and 2 show Free, 3 shows Crowded and -2 shows
		// full. Any other value leaves the sprite as it was.
		switch(EntryUIData.CurrentServerFlag)
		{
		case -127:
			CurrentServerLabel.text=EntryUIData.CurrentServer;
			StateBg.spriteName="Maintain";
			break;
		case -1:
			CurrentServerLabel.text=EntryUIData.CurrentServer;
			StateBg.spriteName="Maintain";
			break;
		case 0:
			CurrentServerLabel.text=EntryUIData.CurrentServer;
			StateBg.spriteName="Maintain";
			break;
		case 1:
			CurrentServerLabel.text=EntryUIData.CurrentServer;
			StateBg.spriteName="Free";
			break;
		case 2:
			CurrentServerLabel.text=EntryUIData.CurrentServer;
			StateBg.spriteName="Free";
			break;
		case 3:
			CurrentServerLabel.text=EntryUIData.CurrentServer;
			StateBg.spriteName="Crowded";
			break;
		case -2:
			CurrentServerLabel.text=EntryUIData.CurrentServer;
			StateBg.spriteName="full";
			break;
		default:
			break;
		}
		
	}
	
	private void OnClickServerButton(GameObject g)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		EntryUIData.ShowServerUI();
	
	}
	
	
	private void OnClickEntryButton(GameObject g)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		
		// The same three flags drawn as Maintain block entry with a popup instead of contacting
		// the game server.
		if(EntryUIData.CurrentServerFlag==-127 ||EntryUIData.CurrentServerFlag==-1 || EntryUIData.CurrentServerFlag==0)
		{
			PopMsgData.Instance().ShowPopMsg(TextIndex.HTTPMANAGER_521_0,null,1.0f);
		}
		else
		{
			NetManger.Instance().ChangeHttpType(HttpType.Http_Game);
			NetManger.Instance().GetHttpManager().ClearRequest();
			MessageSendManager.Instance().Send101Proto(4);
			// The IsLogin flag written below is what ServerInstanceUI checks to enable its
			// recent-login button.
			EntryGameListIndex=ServerListUI.s_ServerListIndex;
			EntryGameServerIndex=ServerUI.s_ServerIndex;
			
			PlayerPrefs.SetString(JsonDataDeal.s_UserId+"IsLogin", "true");
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
		// A one-shot flag, cleared before repainting so each raise repaints once, with the same
		// flag-to-sprite mapping as OnEnable.
		if(EntryUIData.Change)
		{
			EntryUIData.Change=false;
			
			switch(EntryUIData.CurrentServerFlag)
			{
			case -127:
				CurrentServerLabel.text=EntryUIData.CurrentServer;
				StateBg.spriteName="Maintain";
				break;
			case -1:
				CurrentServerLabel.text=EntryUIData.CurrentServer;
				StateBg.spriteName="Maintain";
				break;
			case 0:
				CurrentServerLabel.text=EntryUIData.CurrentServer;
				StateBg.spriteName="Maintain";
				break;
			case 1:
				CurrentServerLabel.text=EntryUIData.CurrentServer;
				StateBg.spriteName="Free";
				break;
			case 2:
				CurrentServerLabel.text=EntryUIData.CurrentServer;
				StateBg.spriteName="Free";
				break;
			case 3:
				CurrentServerLabel.text=EntryUIData.CurrentServer;
				StateBg.spriteName="Crowded";
				break;
			case -2:
				CurrentServerLabel.text=EntryUIData.CurrentServer;
				StateBg.spriteName="full";
				break;
			default:
				break;
			}
			
		}
	}
	/// <summary>
	/// Saves serverId under the same per-user key that OnEnable reads, and sets firstEnter again so
	/// the next enable restores it.
	/// </summary>
	public static void SavaEntryGameCurrentIndex()
	{
		PlayerPrefs.SetInt(JsonDataDeal.s_UserId+"SaveServerIndex",ServerUIData.serverId);
		firstEnter=true;
	}
}
