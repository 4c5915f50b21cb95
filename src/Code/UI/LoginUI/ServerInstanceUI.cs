/*
 * Server selection screen. The left list shows server areas plus a my-server entry, and the right
 * side shows either a header with the recent login or the main server area. Awake finds the
 * children, gives each list child a ServerListUI and adds a ServerItemManager to the list. Update
 * repaints every frame from the static IsHideHeadServer flag, which SetListState clears. The
 * recent-login button finds the saved server and opens the entry screen on it.
 */
using UnityEngine;
using LitJson;
public class ServerInstanceUI : MonoBehaviour {
	
	private GameObject HeadServer;
	private GameObject LeftServer;
	private GameObject PanelList;
	private GameObject subpanelList;
	private GameObject MyServerList;
	private GameObject mMainServer;
	private GameObject mLatelyLoginServerBg;
	public static GameObject MainServer;
	public static GameObject mMainServerObj;

	/// <summary>
	/// Read every frame by Update. False shows the header and highlights my-server; true shows the
	/// main area and sets my-server to its normal look.
	/// </summary>
	public static bool IsHideHeadServer;
	public static bool IsEntryMySelfServer;

	private ServerItemManager m_SeverItemManager;

	void Awake()
	{
		mMainServer	= transform.FindChild("MainServer").gameObject;
		HeadServer = transform.FindChild("HeadServer").gameObject;
		LeftServer = transform.FindChild("LeftServer").gameObject;
		PanelList = LeftServer.transform.FindChild("PanelList").gameObject; 
		subpanelList = PanelList.transform.FindChild("SubPanelList").gameObject;
		MyServerList = PanelList.transform.FindChild("MyServerList").gameObject;
		mLatelyLoginServerBg = HeadServer.transform.FindChild("LatelyLoginServerBg").gameObject;
		MainServer = GameObject.Find("MainServer/PanelArea/SubPanelArea");
		mMainServerObj = mMainServer;
		
		// Each existing list child gets a ServerListUI, which ServerItemManager.UpdateItem calls
		// on every wrapped row.
		InitInstanceListObj();
		m_SeverItemManager = subpanelList.AddComponent<ServerItemManager>();
		ServerUIData.InitInstanceAreaObj();
		UIEventListener.Get(MyServerList).onClick += OnClickMyServer;
		UIEventListener.Get(mLatelyLoginServerBg).onClick += OnClickLatelyLogin;
	}

	private void OnEnable()
	{
		// One row per area; the scroll view is reset so a reopened screen starts at its start,
		// then bounds are recomputed for the new row count.
		m_SeverItemManager.InitGridItemGameObj(JsonDataDeal.s_ServerAreaList.Count);
		subpanelList.GetComponent<UIScrollView>().ResetPosition();
		subpanelList.GetComponent<UIScrollView>().InvalidateBounds();
		SetListState();
	}

	//初始化大陸列表
	public void InitInstanceListObj()
	{
		foreach(Transform t in subpanelList.transform)
		{
			var list = t.gameObject.AddComponent<ServerListUI>();
		}
	}

	void Update()
	{
		if(IsHideHeadServer)
		{
			HeadServer.SetActive(false);
			mMainServer.SetActive(true);
			MyServerList.GetComponent<UISprite>().spriteName = "normalblock";
			MyServerList.transform.FindChild("Arrow").gameObject.SetActive(false);
			MyServerList.transform.FindChild("Name").GetComponent<UILabel>().applyGradient = true;
			MyServerList.transform.FindChild("Name").GetComponent<UILabel>().gradientTop = new Color(1, 1, 1);
			MyServerList.transform.FindChild("Name").GetComponent<UILabel>().gradientBottom = new Color(194f/255f, 194f/255f, 194f/255f);
			MyServerList.transform.FindChild("Name").GetComponent<UILabel>().color = new Color(1, 1, 1);
			MyServerList.transform.FindChild("BuleLight").gameObject.SetActive(false);
		}
		else
		{
			IsEntryMySelfServer = true;
			HeadServer.SetActive(true);
			mMainServer.SetActive(false);
			MyServerList.GetComponent<UISprite>().spriteName = "commonBgBlock";
			MyServerList.transform.FindChild("Arrow").gameObject.SetActive(true);
			MyServerList.transform.FindChild("Name").GetComponent<UILabel>().applyGradient = false;
			MyServerList.transform.FindChild("Name").GetComponent<UILabel>().color = new Color(51f/255f, 192f/255f, 254f/255f);
			MyServerList.transform.FindChild("BuleLight").gameObject.SetActive(true);
			// EntryUI writes IsLogin when entry is confirmed; while it is unset, GetString returns
			// empty and the recent-login collider stays disabled.
			if(PlayerPrefs.GetString(JsonDataDeal.s_UserId+"IsLogin").Equals(string.Empty))
			{
				mLatelyLoginServerBg.GetComponent<BoxCollider2D>().enabled = false;
			}
			else
			{
				mLatelyLoginServerBg.GetComponent<BoxCollider2D>().enabled = true;
			}
			
		}
	}

	private void OnClickMyServer(GameObject obj)
	{
		SetListState();
	}
	
	private void OnClickLatelyLogin(GameObject obj)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		// Same lookup as EntryUI.OnEnable: 0 means nothing saved, and an ID missing from the
		// current list does nothing.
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
						isFind=true;
						ServerListUI.s_ServerListIndex=i;
						ServerUI.s_ServerIndex=j;
						
						ServerUIData.ShowEntryUI(i,j);
						// Leaves only the inner loop; the isFind check below ends the outer one.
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

	/// <summary>
	/// Gives every active ServerListUI in the scene the unselected look and clears
	/// IsHideHeadServer, so the next Update shows the header.
	/// </summary>
	private void SetListState()
	{
		IsHideHeadServer = false;
		ServerListUI[] ServerLists = GameObject.FindObjectsOfType<ServerListUI>();
		for (int i = 0; i < ServerLists.Length; i++) {
			ServerLists[i].GetComponent<UISprite>().spriteName = "normalblock";
			ServerLists[i].transform.FindChild("Arrow").gameObject.SetActive(false);
			ServerLists[i].transform.FindChild("Name").GetComponent<UILabel>().applyGradient = true;
			ServerLists[i].transform.FindChild("Name").GetComponent<UILabel>().gradientTop = new Color(1, 1, 1);
			ServerLists[i].transform.FindChild("Name").GetComponent<UILabel>().gradientBottom = new Color(194f/255f, 194f/255f, 194f/255f);
			ServerLists[i].transform.FindChild("Name").GetComponent<UILabel>().color = new Color(1, 1, 1);
			ServerLists[i].transform.FindChild("BuleLight").gameObject.SetActive(false);
		}
	}
}
