/*
 * Drives a server-selection screen and two main-UI widgets built from NGUI components, reading
 * server data from JsonDataDeal.s_ServerAreaList. Clicking a ServerListUI area row stores that
 * area index in a static. It then asks each ServerUI slot under
 * "MainServer/PanelArea/SubPanelArea" to refill itself for that area, and hides the slots left
 * empty. ServerUI slots are created by ServerUIData.InitInstanceAreaObj and named by their index.
 * Clicking a slot passes the area and server indices to ServerUIData.ShowEntryUI, which copies the
 * chosen server's details before opening the entry UI. AskFriendUI shows two friend-task rows that
 * claim rewards through proto 1329, and BattleTipUI fades in a random battle tip after five idle
 * seconds and toggles a sibling "Effect" object.
 */
using System;
using System.Text;
using UnityEngine;
using LitJson;

#region 13001 获取服务器列表
/// <summary>
/// One row of the area list. OnClickList parses its GameObject name as the area index, so row names
/// must be integer strings.
/// </summary>
public class ServerListUI : MonoBehaviour
{
    /// <summary>
    /// Area whose row Init draws highlighted. It changes only in ServerUI.OnClickButton, so a
    /// clicked area becomes the stored one only after a server in it is picked.
    /// </summary>
    public static int s_ServerListIndex = 0;
    /// <summary>
    /// Area last clicked in the list, held until a server slot is clicked and copies it into
    /// s_ServerListIndex.
    /// </summary>
    public static int s_ServerIndexToSet = 0;
    static Color s_SelectColor = new Color(240 / 255f, 200 / 255f, 39 / 255f);

    private GameObject m_obj;

    public int tempIndex;

    public GameObject m_subPanelArea;

    /// <summary>
    /// The parameter, not the field of the same name, picks the area. Rows whose index is not below
    /// the area count are deactivated: with 3 areas, Init(3) hides the row. The loop only sets the
    /// name when i equals tempIndex, so it acts as a direct lookup.
    /// </summary>
    public void Init(int tempIndex)
    {
        if (tempIndex < JsonDataDeal.s_ServerAreaList.Count)
        {
            gameObject.SetActive(true);
            for (int i = 0; i < JsonDataDeal.s_ServerAreaList.Count; i++)
            {
                if (i == tempIndex)
                {
                    gameObject.transform.FindChild("Name").GetComponent<UILabel>().text = JsonDataDeal.s_ServerAreaList[i].AreaName;
                }
            }

            // These two styles match the two branches of ModifyTextColor and must be kept in step
            // with them, or rows will change look after a click.
            if (s_ServerListIndex == tempIndex)
            {
                gameObject.GetComponent<UISprite>().spriteName = "commonBgBlock";
                gameObject.transform.FindChild("Arrow").gameObject.SetActive(true);
                gameObject.transform.FindChild("Name").GetComponent<UILabel>().applyGradient = false;
                gameObject.transform.FindChild("Name").GetComponent<UILabel>().color = new Color(51 / 255f, 192 / 255f, 254 / 255f);
                gameObject.transform.FindChild("BuleLight").gameObject.SetActive(true);
            }
            else
            {
                gameObject.GetComponent<UISprite>().spriteName = "normalblock";
                gameObject.transform.FindChild("Arrow").gameObject.SetActive(false);
                gameObject.transform.FindChild("Name").GetComponent<UILabel>().applyGradient = true;
                gameObject.transform.FindChild("Name").GetComponent<UILabel>().gradientTop = new Color(255 / 255f, 255 / 255f, 255 / 255f);
                gameObject.transform.FindChild("Name").GetComponent<UILabel>().gradientBottom = new Color(194 / 255f, 194 / 255f, 194 / 255f);
                gameObject.transform.FindChild("Name").GetComponent<UILabel>().color = new Color(255f / 255f, 255f / 255f, 255f / 255f);
                gameObject.transform.FindChild("BuleLight").gameObject.SetActive(false);
            }
        }
        else
        {
            gameObject.SetActive(false);
        }

    }
    /// <summary>
    /// Registers the click handler when the component wakes, so rows react without any call to
    /// Init.
    /// </summary>
    void Awake()
    {
        m_obj = gameObject;
        UIEventListener Listener = UIEventListener.Get(m_obj);
        Listener.onClick = OnClickList;
    }

    /// <summary>
    /// Restyles every row, shows the main server panel, then refills the slots for the clicked
    /// area. int.Parse throws if the row name is not numeric, and Mathf.Abs turns a name such as
    /// "-2" into area 2.
    /// </summary>
    public void OnClickList(GameObject listButton)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        ModifyTextColor(gameObject);

        ServerInstanceUI.IsHideHeadServer = true;
        ServerInstanceUI.mMainServerObj.SetActive(true);

        s_ServerIndexToSet = Mathf.Abs(int.Parse(listButton.name));

        // GameObject.Find resolves this path only through active objects, so the slot container
        // must be active at this point.
        GameObject go = GameObject.Find("MainServer/PanelArea/SubPanelArea");
        foreach (Transform subPanelArea in go.transform)
        {

            // Each slot clears its name and refills it only if its own index falls inside this
            // area's server list. Slots past the end keep an empty name, so the check below, which
            // reads the first UILabel in the slot, hides their state sprites and turns off their
            // colliders.
            subPanelArea.GetComponent<ServerUI>().GetAreaData(s_ServerIndexToSet);
            if (subPanelArea.gameObject.transform.GetComponentInChildren<UILabel>().text.Equals(string.Empty))
            {
                subPanelArea.transform.FindChild("StateBg").gameObject.SetActive(false);
                subPanelArea.transform.FindChild("Sprite").gameObject.SetActive(false);
                subPanelArea.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            }
            else
            {
                subPanelArea.transform.FindChild("StateBg").gameObject.SetActive(true);
                subPanelArea.transform.FindChild("Sprite").gameObject.SetActive(true);
                subPanelArea.gameObject.GetComponent<BoxCollider2D>().enabled = true;
            }
        }
    }

    /// <summary>
    /// Scans every active ServerListUI in the scene. The row whose GameObject is pObj gets the
    /// highlighted style and every other row gets the normal gradient style, so only one row looks
    /// selected.
    /// </summary>
    public void ModifyTextColor(GameObject pObj)
    {
        ServerListUI[] tempAllSL = GameObject.FindObjectsOfType<ServerListUI>();

        for (int i = 0; i < tempAllSL.Length; i++)
        {
            if (tempAllSL[i].gameObject == pObj)
            {
                tempAllSL[i].GetComponent<UISprite>().spriteName = "commonBgBlock";
                tempAllSL[i].transform.FindChild("Arrow").gameObject.SetActive(true);
                tempAllSL[i].transform.FindChild("Name").GetComponent<UILabel>().applyGradient = false;
                tempAllSL[i].transform.FindChild("Name").GetComponent<UILabel>().color = new Color(51 / 255f, 192 / 255f, 254 / 255f);
                tempAllSL[i].transform.FindChild("BuleLight").gameObject.SetActive(true);
            }
            else
            {
                tempAllSL[i].GetComponent<UISprite>().spriteName = "normalblock";
                tempAllSL[i].transform.FindChild("Arrow").gameObject.SetActive(false);
                tempAllSL[i].transform.FindChild("Name").GetComponent<UILabel>().applyGradient = true;
                tempAllSL[i].transform.FindChild("Name").GetComponent<UILabel>().gradientTop = new Color(255 / 255f, 255 / 255f, 255 / 255f);
                tempAllSL[i].transform.FindChild("Name").GetComponent<UILabel>().gradientBottom = new Color(194 / 255f, 194 / 255f, 194 / 255f);
                tempAllSL[i].transform.FindChild("Name").GetComponent<UILabel>().color = new Color(255f / 255f, 255f / 255f, 255f / 255f);
                tempAllSL[i].transform.FindChild("BuleLight").gameObject.SetActive(false);
            }
        }
    }
}
#endregion

#region 13003 获取服务器
/// <summary>
/// One server slot in the selected area. Init parses the slot's name as its index within the area's
/// server list. The slot also updates the shared header label "HeadServer/NameLabel" with the
/// player's saved server.
/// </summary>
public class ServerUI : MonoBehaviour
{
    /// <summary>
    /// Index, within the current area, of the server slot last clicked.
    /// </summary>
    public static int s_ServerIndex = 0;
    public static Color s_SeverRed = new Color(186 / 255f, 23 / 255f, 6 / 255f);
    public static Color s_SeverGreen = new Color(80 / 255f, 212 / 255f, 58 / 255f);
    public static Color s_SeverGrey = new Color(134 / 255f, 134 / 255f, 134 / 255f);
    public static Color s_SeverYellow = new Color(217 / 255f, 176 / 255f, 14 / 255f);

    private string m_HeadLableContent = string.Empty;
    private GameObject m_NameLable;
    private GameObject m_NumberLable;
    private UISprite m_StateBG;
    //与后台对接
    private GameObject m_HeadLable;
    private GameObject MainServerLable;


    private GameObject ReturnButton;
    private GameObject BG;
    private UISprite HearState;



    public int tempIndex;

    /// <summary>
    /// Called from Start. It finds scene objects by name, so they must exist and be active then.
    /// onClick is assigned rather than added, so on ReturnButton and BG the last slot to run Init
    /// owns the handler, and every slot's handler does the same thing.
    /// </summary>
    public void Init()
    {
        tempIndex = int.Parse(gameObject.name);
        m_NameLable = gameObject.transform.Find("NameLabel").gameObject;
        m_StateBG = gameObject.transform.Find("StateBg").GetComponent<UISprite>();

        //与后台交互
        m_HeadLable = GameObject.Find("HeadServer/NameLabel");

        ReturnButton = GameObject.Find("ReturnButton").gameObject;
        BG = GameObject.Find("BG").gameObject;
        HearState = GameObject.Find("HeadServer/HearState").GetComponent<UISprite>();


        UIEventListener Listener = UIEventListener.Get(gameObject);
        Listener.onClick = OnClickButton;

        UIEventListener Return = UIEventListener.Get(ReturnButton);
        Return.onClick = OnClickReturnButton;

        UIEventListener ReturnBG = UIEventListener.Get(BG);
        ReturnBG.onClick = OnClickReturnButton;

    }
    /// <summary>
    /// Both indices are checked against the area list and its server list before use; out-of-range
    /// values leave the header as it is. OpenFlag selects the header sprite: -1, 0 and -127 give
    /// "Maintain", 1 and 2 give "Free", 3 gives "Crowded", -2 gives "full", and any other value
    /// keeps the previous sprite.
    /// </summary>
    public void InitSaveedServer(int _AeraaID, int _serverID)
    {
        if (_AeraaID <= JsonDataDeal.s_ServerAreaList.Count -1 && _AeraaID >= 0)
        {
            if (_serverID <= JsonDataDeal.s_ServerAreaList[_AeraaID].ServerDataList.Count-1 && _serverID >= 0)
            {
                //与后台对接
                m_HeadLable.GetComponent<UILabel>().text = JsonDataDeal.s_ServerAreaList[_AeraaID].ServerDataList[_serverID].ServerName;
                int _ServerMainten = JsonDataDeal.s_ServerAreaList[_AeraaID].ServerDataList[_serverID].OpenFlag;
                switch (_ServerMainten)
                {
                    case -1://维护
                        HearState.spriteName = "Maintain";
                        break;
                    case 0:
                        HearState.spriteName = "Maintain";
                        break;
                    case 1:
                        HearState.spriteName = "Free";
                        break;
                    case 2:
                        HearState.spriteName = "Free";
                        break;
                    case 3:
                        HearState.spriteName = "Crowded";
                        break;
                    case -2:
                        HearState.spriteName = "full";//爆满
                        break;
                    case -127:
                        HearState.spriteName = "Maintain";
                        break;
                    default:
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Both PlayerPrefs keys are prefixed with the user id. A missing "IsLogin" key reads as an
    /// empty string, and a missing saved index reads as 0, so 0 means nothing was saved. The first
    /// server in any area whose ServerID matches is shown, and both loops stop there. If none
    /// matches, the default header text is used.
    /// </summary>
    public void InitSavaData()
    {
        if (PlayerPrefs.GetString(JsonDataDeal.s_UserId + "IsLogin").Equals(string.Empty))
        {
            m_HeadLable.GetComponent<UILabel>().text = TextIndex.SERVERUI_39_0;
        }
        else
        {
            int index = PlayerPrefs.GetInt(JsonDataDeal.s_UserId + "SaveServerIndex");
            bool b_HasFindAreaID = false;
            if (index != 0)
            {
                for (int i = 0; i < JsonDataDeal.s_ServerAreaList.Count; i++)
                {
                    for (int j = 0; j < JsonDataDeal.s_ServerAreaList[i].ServerDataList.Count; j++)
                    {
                        if (JsonDataDeal.s_ServerAreaList[i].ServerDataList[j].ServerID == index)
                        {
                            b_HasFindAreaID = true;
                            InitSaveedServer(i, j);
                            break;
                        }
                    }
                    if (b_HasFindAreaID)
                    {
                        break;
                    }
                }
            }
            
            
            if (!b_HasFindAreaID)
            {
                m_HeadLable.GetComponent<UILabel>().text = TextIndex.SERVERUI_39_0;
            }
        }
    }
    /// <summary>
    /// When the component is first enabled, including the enable that happens during AddComponent,
    /// Init has not run and m_NameLable is still null, so this skips. Later re-enables refresh the
    /// header from saved data.
    /// </summary>
    void OnEnable()
    {
        if (m_NameLable != null)
        {
            InitSavaData();
        }
    }
    /// <summary>
    /// Init must run before InitSavaData, which needs m_HeadLable and HearState. A slot with no
    /// name text starts unclickable.
    /// </summary>
    void Start()
    {
        Init();
        InitSavaData();


        if (gameObject.GetComponentInChildren<UILabel>().text.Equals(string.Empty))
        {
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
        }
        else
        {
            gameObject.GetComponent<BoxCollider2D>().enabled = true;
        }
    }
    /// <summary>
    /// The first slot whose Update sees the flag refreshes the header and clears the flag. Because
    /// the header is shared, one refresh per raise is enough.
    /// </summary>
    void Update()
    {
        if (ServerInstanceUI.IsEntryMySelfServer)
        {
            InitSavaData();
            ServerInstanceUI.IsEntryMySelfServer = false;
        }
    }
    private void OnClickReturnButton(GameObject g)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        ServerUIData.ShowEntryUI();
    }
    /// <summary>
    /// Commits the pending area as the selected one and opens the entry UI with it. For example,
    /// clicking area row "2" and then slot "5" calls ShowEntryUI(2, 5).
    /// </summary>
    public void OnClickButton(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        s_ServerIndex = int.Parse(button.name);
        ServerListUI.s_ServerListIndex = ServerListUI.s_ServerIndexToSet;
        ServerUIData.ShowEntryUI(ServerListUI.s_ServerListIndex, s_ServerIndex);
    }

    /// <summary>
    /// Clears the name first, so a slot whose index is not below this area's server count ends up
    /// with no text, which callers treat as an empty slot.
    /// </summary>
    public void GetAreaData(int _currentServerListIndex)
    {
        ClearData();

        for (int i = 0; i < JsonDataDeal.s_ServerAreaList[_currentServerListIndex].ServerDataList.Count; i++)
        {
            if (i == tempIndex)
            {
                m_NameLable.transform.GetComponent<UILabel>().text = JsonDataDeal.s_ServerAreaList[_currentServerListIndex].ServerDataList[i].ServerName;
                int _ServerMainten = JsonDataDeal.s_ServerAreaList[_currentServerListIndex].ServerDataList[i].OpenFlag;
                // Same flag-to-sprite mapping as the header in InitSaveedServer. Unlisted flags
                // keep the sprite the slot had before.
                switch (_ServerMainten)
                {
                    case -1:
                        m_StateBG.spriteName = "Maintain";
                        break;
                    case 0:
                        m_StateBG.spriteName = "Maintain";
                        break;
                    case 1:
                        m_StateBG.spriteName = "Free";
                        break;
                    case 2:
                        m_StateBG.spriteName = "Free";
                        break;
                    case 3:
                        m_StateBG.spriteName = "Crowded";
                        break;
                    case -2:
                        m_StateBG.spriteName = "full";
                        break;
                    case -127:
                        m_StateBG.spriteName = "Maintain";
                        break;
                }
            }
        }
    }
    public void ClearData()
    {
        m_NameLable.transform.GetComponent<UILabel>().text = null;
    }
}
#endregion

#region 13003 获取服务器数据
/// <summary>
/// Static helpers that build the server slots and pass the chosen server on to the entry UI.
/// </summary>
public class ServerUIData : MonoBehaviour
{
    public static LitJson.JsonData s_ServerJsonData;
    /// <summary>
    /// ServerID of the server last chosen through ShowEntryUI.
    /// </summary>
    public static int serverId;
    public static void ShowEntryUI()
    {
        UIManager.Instance().ShowUI(GAMEUI.UI_ENTRY);
    }
    /// <summary>
    /// Copies name, open flag and connection data of the chosen server into EntryUIData and
    /// NetManger. If the server index matches no entry, nothing is copied, but the entry UI still
    /// opens.
    /// </summary>
    public static void ShowEntryUI(int _currentServerListIndex, int _currentServerIndex)
    {
        for (int i = 0; i < JsonDataDeal.s_ServerAreaList[_currentServerListIndex].ServerDataList.Count; i++)
        {
            if (i == _currentServerIndex)
            {
                EntryUIData.CurrentServer = JsonDataDeal.s_ServerAreaList[_currentServerListIndex].ServerDataList[i].ServerName;
                EntryUIData.CurrentServerFlag = JsonDataDeal.s_ServerAreaList[_currentServerListIndex].ServerDataList[i].OpenFlag;
                
                NetManger.Instance().SetConnectData(JsonDataDeal.s_ServerAreaList[_currentServerListIndex].ServerDataList[i]);
                
                ServerUIData.serverId = JsonDataDeal.s_ServerAreaList[_currentServerListIndex].ServerDataList[i].ServerID;
            }
        }
        UIManager.Instance().ShowUI(GAMEUI.UI_ENTRY);
    }

    /// <summary>
    /// Creates s_ServersAreaMaxCount slots in two columns. Even indices go to x -150 and odd ones
    /// to x 140, and each pair shares y = 100 - 37.5 * (i - i % 2). So i=0 is at (-150,100), i=1 at
    /// (140,100), i=2 at (-150,25) and i=3 at (140,25).
    /// </summary>
    public static void InitInstanceAreaObj()
    {
        for (int i = 0; i < JsonDataDeal.s_ServersAreaMaxCount; i++)
        {
            GameObject m_serverAreaObj = ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_ServerArea")) as GameObject;
            GameObject _temp = Instantiate(m_serverAreaObj, m_serverAreaObj.transform.position, m_serverAreaObj.transform.rotation) as GameObject;
            // The slot's name is set right after this line. ServerUI.Start, which parses the name,
            // runs later, so it sees the index string.
            _temp.AddComponent<ServerUI>();
            _temp.name = i.ToString();
            _temp.transform.parent = ServerInstanceUI.MainServer.transform;
            _temp.transform.localScale = Vector3.one;

            if (i % 2 == 0)
            {
                _temp.transform.localPosition = new Vector3(-150, 100- 0.5f * i * 75f);
            }
            else
            {
                _temp.transform.localPosition = new Vector3(140, 100-  0.5f * 75f * (i -1));
            }
        }
    }
}
#endregion

#region 13050 好友任务

/// <summary>
/// Two friend-task rows, bound to targetItems[0] and targetItems[1], each using its first
/// condition. State 1 shows a claim button that sends proto 1329. State 3 shows another label and
/// does nothing on click. Any other state opens a platform bind or invite page.
/// </summary>
public class AskFriendUI : MonoBehaviour
{
    public UILabel m_Text;
    public GameObject m_Button;
    public UILabel m_ButtonText;

    public UILabel m_Text2;
    public GameObject m_Button2;
    public UILabel m_ButtonText2;

    public GameObject m_Close;
    /// <summary>
    /// Row (0 or 1) that last sent a claim request.
    /// </summary>
    public static int s_SelectIndex = 0;
    int m_state = 0;
    int m_state2 = 0;

    int m_stateID = 0;
    int m_stateID2 = 0;


    int m_TargetID = 0;
    /// <summary>
    /// Raised from outside this class. Update consumes it by requesting proto 1453 for the current
    /// menu selection.
    /// </summary>
    public static bool s_NeedRefresh = false;

    /// <summary>
    /// Resets the activity menu selection and unregisters the 1328 message handler whenever the
    /// panel is hidden.
    /// </summary>
    void OnDisable()
    {
        MenuActivityItem.s_curSlectMenu = 0;
        MessageHandle.instance().UnRegisterMessage(1328, MainUIData.Instance().OnMessage1328);
    }
    /// <summary>
    /// Runs its lookups and listener setup only once, guarded by m_Text being null. The child paths
    /// are relative to this object's "Panel".
    /// </summary>
    public void Init()
    {
        if ( m_Text == null)
        {
            Transform pmb = transform.FindChild("Panel");
            Transform rode = pmb.FindChild("Contentext");
            m_Close = pmb.FindChild("Close").gameObject;
            m_Text = rode.FindChild("0/Text").GetComponent<UILabel>();
            m_Button = rode.FindChild("0/Button").gameObject;
            m_ButtonText = m_Button.transform.FindChild("UseLabel").GetComponent<UILabel>();

            m_Text2 = rode.FindChild("1/Text").GetComponent<UILabel>();
            m_Button2 = rode.FindChild("1/Button").gameObject;
            m_ButtonText2 = m_Button2.transform.FindChild("UseLabel").GetComponent<UILabel>();

            UIEventListener Listener = UIEventListener.Get(m_Close);
            Listener.onClick = OnCLose;

            Listener = UIEventListener.Get(m_Button);
            Listener.onClick = OnCButton;

            Listener = UIEventListener.Get(m_Button2);
            Listener.onClick = OnCButton2;
        }
    }
    void OnCLose(GameObject _O)
    {
		AudioManager.Instance().PlayUIAudio("ButtonOK");
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Claims row 0 when it is claimable. Otherwise it opens the bind page, unless the row is in
    /// state 3.
    /// </summary>
    void OnCButton(GameObject _O)
    {
		AudioManager.Instance().PlayUIAudio("ButtonOK");
        if (m_state == 1)
        {
            MessageSendManager.Instance().SendProto1329(MainUIData.s_FriendData.showItem.activeItem.activeId, MainUIData.s_FriendData.targetItems[0].targetId, m_stateID);
            s_SelectIndex = 0;
        }
        else if (m_state != 3)
        {
            //海外绑定跳转
            PlatFormManager.GoFaceBook();
        }
    }
    void OnCButton2(GameObject _O)
    {
		AudioManager.Instance().PlayUIAudio("ButtonOK");
        if (m_state2 == 1)
        {
            MessageSendManager.Instance().SendProto1329(MainUIData.s_FriendData.showItem.activeItem.activeId, MainUIData.s_FriendData.targetItems[1].targetId, m_stateID2);
            s_SelectIndex = 1;
        }
        else if (m_state2 != 3)
        {
            PlatFormManager.GoFacekBookFriend();
        }
    }
    /// <summary>
    /// Activates the panel itself. It needs at least two targetItems, each with at least one
    /// condItem. The second row adds progress: a condition at curValue 2 of condValue 5 reads "desc
    /// (2/5)".
    /// </summary>
    public void Refresh()
    {
        if (!gameObject.activeInHierarchy)
        {
            gameObject.SetActive(true);
        }
		
        if (MainUIData.s_FriendData != null)
        {
            m_Text.text = MainUIData.s_FriendData.targetItems[0].condItems[0].condDesc;

            
            m_state = MainUIData.s_FriendData.targetItems[0].condItems[0].state;

            m_stateID = MainUIData.s_FriendData.targetItems[0].condItems[0].condIndex;
            if (m_state == 1)
            {
                m_ButtonText.text = TextIndex.SERVERTARGETITEM_41_0;
            }
            else if (m_state == 3)
            {
                m_ButtonText.text = TextIndex.POWERPACKAGE_59_0;
            }
            else
            {
                m_ButtonText.text = TextIndex.BIND;
            }




            m_Text2.text = MainUIData.s_FriendData.targetItems[1].condItems[0].condDesc + " (" + MainUIData.s_FriendData.targetItems[1].condItems[0].curValue +"/"+ MainUIData.s_FriendData.targetItems[1].condItems[0].condValue+")";
            m_state2 = MainUIData.s_FriendData.targetItems[1].condItems[0].state;
            m_stateID2 = MainUIData.s_FriendData.targetItems[1].condItems[0].condIndex;
            if (m_state2 == 1)
            {
                m_ButtonText2.text = TextIndex.SERVERTARGETITEM_41_0;
            }
            else if (m_state2 == 3)
            {
                m_ButtonText2.text = TextIndex.POWERPACKAGE_59_0;
            }
            else
            {
                m_ButtonText2.text = TextIndex.YAOQING;
            }


        }
       
    }
    void Start()
    {
    }
    /// <summary>
    /// Sends at most one 1453 request per frame in which the flag is set.
    /// </summary>
    void Update()
    {
        if (s_NeedRefresh)
        {
            MessageSendManager.Instance().SendProto1453(MenuActivityItem.s_curSelctID);
            s_NeedRefresh = false;
        }
    }
}
#endregion

#region MainUI上战斗提示
/// <summary>
/// Fades in a random battle tip on the main UI and shows the sibling "Effect" object under menu and
/// UI-stack conditions.
/// </summary>
public class BattleTipUI : MonoBehaviour
{
    private TweenAlpha[] m_TipTweenAlphas;
    private string[] m_Tips = new string[] {TextIndex.BATTLE_TIP_0, TextIndex.BATTLE_TIP_1, TextIndex.BATTLE_TIP_2 };

    public MainUI m_MainUI;
    /// <summary>
    /// Time the tip was enabled, and the last time a wanted level selection was open. Both must be
    /// more than 5 seconds in the past before a tip shows.
    /// </summary>
    private float m_firstTime = 0f;
    private float m_InBattleTime = 0f;

    UILabel m_pText;
    /// <summary>
    /// Only the first TweenAlpha found on this object is used to fade the tip in.
    /// </summary>
    void Awake()
    {
        m_TipTweenAlphas = transform.GetComponents<TweenAlpha>();
        m_pText = transform.FindChild("Label").GetComponent<UILabel>();
    }
    void OnEnable()
    {
        m_firstTime = RealTime.time;
    }
    /// <summary>
    /// During a guide, or from hero level 20 up, the sprite is held at alpha 0.01. That value
    /// counts as hidden for the "&lt;= 0.01" check below, so the tip can fade in again later.
    /// </summary>
    void Update()
    {
        if (GuideManager.CheckGuideRuning() ||
            HeroData.s_heroData.m_Level >= 20)
        {
            if (transform.GetComponent<UISprite>().alpha > 0.01f)
            {
                transform.GetComponent<UISprite>().alpha = 0.01f;
            }   
        }
        else
        {
            if (m_MainUI.m_arrowState)
            {
                // While the level selection object is active with a wanted level above 0, this
                // timestamp keeps refreshing, so the tip waits 5 seconds after the selection
                // closes.
                if (SceneManager.Instance().m_SelectLevelObject != null
                    && SceneManager.Instance().m_SelectLevelObject.activeSelf
                    && CampaignUIData.s_WantedLevelID > 0)
                {
                    m_InBattleTime = RealTime.time;
                }

                if (SceneManager.Instance().m_SelectLevelObject == null
                    || !SceneManager.Instance().m_SelectLevelObject.activeSelf
                    || CampaignUIData.s_WantedLevelID <= 0)
                {
                    if (RealTime.time - m_InBattleTime > 5f
                        && RealTime.time - m_firstTime > 5f
                        && transform.GetComponent<UISprite>().alpha <= 0.01f)
                    {
                        m_TipTweenAlphas[0].enabled = true;
                        m_TipTweenAlphas[0].ResetToBeginning();

                        // The int overload of Random.Range excludes its maximum, giving 0 to 88.
                        // Integer division by 30 maps 0-29 to tip 0, 30-59 to tip 1 and 60-88 to
                        // tip 2.
                        m_pText.text = m_Tips[(int)(UnityEngine.Random.Range(0, 89)/30)];
                        // Leaves the Effect update below for the next frame.
                        return;
                    }
                }
                else
                {
                    if (transform.GetComponent<UISprite>().alpha > 0.01f)
                    {
                        transform.GetComponent<UISprite>().alpha = 0.01f;
                    }
                }
            }
        }

        // The effect shows only when m_arrowState is true, the menu is not the city or the wanted
        // level is -1, and the UI stack reports a city, level or hero UI first. Otherwise it is
        // hidden.
        if (m_MainUI.m_arrowState)
        {
            if (MainUIData.curSelectUI != MENU_UI_TYPE.MENU_UI_CITY || CampaignUIData.s_WantedLevelID == -1)
            {
                if (UIManager.Instance().IsCityOrLevelOrHeroUIStackFirst())
                {
                    transform.parent.FindChild("Effect").gameObject.SetActive(true);
                }
                else
                {
                    transform.parent.FindChild("Effect").gameObject.SetActive(false);
                }
            }
            else
            {
                transform.parent.FindChild("Effect").gameObject.SetActive(false);
            }
        }
        else
        {
            transform.parent.FindChild("Effect").gameObject.SetActive(false);
        }
    }
}
#endregion
