/*
 * Drives the player profile panel: it shows level, experience, account ID, avatar, border and
 * name, and opens sub-panels for system settings, avatar, border and name changes, language
 * choice, a GM command box, a shared confirm dialog and platform buttons. Start looks up every
 * child object by path and wires the click handlers, so it must finish before the first Update.
 * Outside code, OnEnable and the click handlers raise bit flags on the HeadUIData singleton, and
 * Update polls them each frame, does the matching refresh once and clears the flag.
 * HeadUIData.exit is shared state that tells the confirm dialog which action its affirm button
 * performs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Expects a fixed child hierarchy under its own transform; most lookups in Start end in
/// .gameObject, so a missing path throws NullReferenceException and the handlers after it are never
/// wired.
/// </summary>
public class HeadUI : MonoBehaviour {
    /// <summary>
    /// Main profile page; it is toggled against HeadUI_SystemSetting so only one of the two shows
    /// at a time.
    /// </summary>
    private GameObject HeadUI_HeadUIOffset;
    private GameObject HeadUI_SystemSetting;
    private GameObject HeadUI_ChangeHead;
    private GameObject HeadUI_ChangeBorder;
    private GameObject HeadUI_ChangeName;
    private GameObject HeadUI_GM;
    /// <summary>
    /// One confirm dialog reused for exit, language change and paid rename; HeadUIData.exit chooses
    /// what its affirm button does.
    /// </summary>
    private GameObject ExitPanel;
    private GameObject ExitWindow;
    private GameObject AffirmButton;
    private GameObject CancelButton;
    private GameObject ExitButton;
    private GameObject HintLabel;
    private GameObject AffirmLabel;
    private GameObject AffirmLabel2;
    private GameObject DiamondIcon;

    private GameObject HeadUI_close_Button;
    private GameObject HeadUI_SystemSetting_Button;
    private GameObject HeadUI_ChangeHead_Button;
    private GameObject HeadUI_ChangeBorder_Button;
    private GameObject HeadUI_ChangeName_Button;
    private GameObject HeadUI_GM_Button;
    private GameObject HeadUI_HeroHead;
    private GameObject HeadUI_HeroBorder;
    private GameObject HeadUI_HeroName;
    private GameObject HeadUI_Label;
    private GameObject HeadUI_HeroLevel;
    private GameObject HeadUI_HeroExp;
    private GameObject HeadUI_UnitLevel;
    private GameObject HeadUI_HeroID;
    private GameObject SystemSetting_close_Button;
    private GameObject SystemSetting_Sound;
    private GameObject SystemSetting_Music;
    private UILabel VersionLabel;
    private UILabel m_Time;
    /// <summary>
    /// Four language entries; entry a displays TextManager.s_LanNames[a + 2], so entry index plus 2
    /// is the language index.
    /// </summary>
    private GameObject[] m_Lans = new GameObject[4];
    private GameObject GM_Close;
    private GameObject GM_Chosse_0;
    private GameObject GM_Chosse_1;
    private GameObject GM_Chosse_2;
    private GameObject GM_Send;
    private UIInput GM_Input;
    private UILabel GM_Text;
    private GameObject HeadUI_ChangeLan;
    private GameObject ChangLan_Panel;
    private GameObject ChangLan_Close;
    private UISprite m_curLan;

    /// <summary>
    /// Four quality buttons whose array index equals QulitySetter.s_ResolutionType; the three
    /// arrays below hold the Bg sprite, Press marker and label of the same button at the same
    /// index.
    /// </summary>
    private GameObject[] GraphicsSetting_Qulitys = new GameObject[4];
    private UISprite[] GraphicsSetting_Qulitys_BG = new UISprite[4];
    private GameObject[] GraphicsSetting_Qulitys_Press = new GameObject[4];
    private UILabel[] GraphicsSetting_Qulitys_Txt = new UILabel[4];

    private GameObject HeadUI_RankList;
    private GameObject HeadUI_Friend;
    private GameObject HeadUI_Game;
    private GameObject HeadUI_RankList_Button;
    private GameObject HeadUI_Friend_Button;
    private GameObject HeadUI_Game_Button;
    private GameObject HeadUI_Game_Center;
    private GameObject GraphicsSetting_Button;
    //右面图像设置	
    private GameObject GraphicsSetting_Bloom;
    private GameObject GraphicsSetting_Bad;//---现在是阴影的开关
    private GameObject GraphicsSetting_OutLine;
    //推送开关
    private GameObject Push_Button;
   

    private GameObject BgObject;
    private GameObject BgHead;
    private GameObject BgBorder;
    private GameObject BgName;

    private UIScaleControl m_UIScaleControl;

    /// <summary>
    /// Seconds the border explain label stays fully opaque before Update starts fading it.
    /// </summary>
    private float delay = 0f;

    private GameObject Head_ScrollView;

    private GameObject Border_ScrollView;
    private GameObject Border_LockDrag;
    private UILabel Border_ExplainLabel;
    private UISprite Border_Explain;

    private GameObject Name_InputLabel;
    private GameObject Name_CancelButton;
    private GameObject Name_ConfirmButton;
    private GameObject Name_RandomButton;
    private string m_NewContent;

    static public int[] ICON_TO_HERO = { 1102, 1104, 1101, 1105, 1203, 1201, 1206, 1205, 1301, 1304, 1302, 1305 };

    private UISprite m_Bg;
    private string m_SprteName;
    private UIAlphaControl m_UIAlphaControl;
    private bool m_Sound;

	/// <summary>
	/// Opening tween; InitChatUIPanel fills it from the first TweenScale on this object when one
	/// exists.
	/// </summary>
	public TweenScale m_OpenTweenScale;
	/// <summary>
	/// Closing scale tween, the second TweenScale on this object; it stays disabled until
	/// OnClickClose.
	/// </summary>
	public TweenScale m_CloseTweenScale;
	/// <summary>
	/// Closing fade; its finish callback runs CloseHeadUI.
	/// </summary>
	public TweenAlpha m_CloseTweenAlp;
    /// <summary>
    /// Index into TextManager.s_ServerFlag chosen in OnClickLan and saved only when the confirm
    /// dialog is affirmed in mode 2.
    /// </summary>
    public static int S_LanTOChange;
    int open0 = 1;
    int open1 = 1;
    int open2 = 1;
    int open3 = 1;
    int open4 = 1;
    int open5 = 1;

    /// <summary>
    /// Scratch vector reused by the head and border layout code in Update; each use sets x and y
    /// before assigning.
    /// </summary>
    private Vector3 position = new Vector3(0f, 0f, 0f);

    /// <summary>
    /// On the first activation this runs before Start, so BgObject is still null and ScalConrolInit
    /// does nothing; raising HEADUI_INIT makes the next Update refill every label.
    /// </summary>
    private void OnEnable()
    {
        ScalConrolInit();

        HeadUIData.Instance().SetFlag((uint)ConstDefineEnum.HeadUIData_Falg_HEADUI_INIT, 0);

		OnClickZhanShuFlag();
    }

    void OnDisable() 
    {
        // Stops the background fade so the next OnEnable can restart it from zero.
        BgAlphaClear();
        //关掉一遍开，图层就会乱。。
        HeadUI_HeadUIOffset.SetActive(true);
        HeadUI_SystemSetting.SetActive(false);
    }

    /// <summary>
    /// Plays the opening scale on HeadUIOffset and restarts the background fade; the BgObject guard
    /// skips all of it until Start has looked the background up.
    /// </summary>
    private void ScalConrolInit()
    {
        if (BgObject != null)
        {
            ScaleControl(null, true);
            BgObject.SetActive(true);
            BgAlphaControl();
        }
    }

    private void BgAlphaClear()
    {
        if (BgObject != null)
        {
            // Fetched again here because the cached component may belong to an earlier lookup of
            // Bg.
            m_UIAlphaControl = BgObject.GetComponent<UIAlphaControl>();
            if (m_UIAlphaControl != null)
            {
                m_UIAlphaControl.ClearAlphaControl();
            }
        }
    }

    /// <summary>
    /// Finds Bg again, adds a UIAlphaControl if none is attached, and starts a fade from 0 up to
    /// 0.862 with 15.0f passed as the third argument.
    /// </summary>
    private void BgAlphaControl()
    {
        BgObject = transform.Find("Bg").gameObject;

        m_UIAlphaControl = BgObject.GetComponent<UIAlphaControl>();
        if (!m_UIAlphaControl)
        {
            m_UIAlphaControl = BgObject.AddComponent<UIAlphaControl>();
        }

        m_UIAlphaControl.enabled = true;
        m_UIAlphaControl.StartAlphaControl(0f, 0.862f, 15.0f);
    }

    void Start() {
        // HeadUIData is initialised before any lookup so the flags that OnEnable raised are
        // handled against ready data.
        HeadUIData.Instance().Init();
        HeadUI_HeadUIOffset = transform.Find("HeadUIOffset").gameObject;
        HeadUI_SystemSetting = transform.Find("SystemSetting").gameObject;
        HeadUI_ChangeHead = transform.Find("ChangeHead").gameObject;
        HeadUI_ChangeBorder = transform.Find("ChangeBorder").gameObject;
        HeadUI_ChangeName = transform.Find("ChangeName").gameObject;
        ExitPanel = transform.Find("ExitPanel").gameObject;
        HeadUI_GM = transform.FindChild("GM").gameObject;
        BgObject = transform.Find("Bg").gameObject;

        HeadUI_close_Button = HeadUI_HeadUIOffset.transform.Find("HeadUI_close").gameObject;
        HeadUI_SystemSetting_Button = HeadUI_HeadUIOffset.transform.Find("HeadUI_System").gameObject;
        ExitButton = HeadUI_HeadUIOffset.transform.Find("ExitButton").gameObject;
        HeadUI_ChangeHead_Button = HeadUI_HeadUIOffset.transform.Find("HeadUI_ChangeHead/Bg").gameObject;
        // The border button sits under the object named HeadUI_ChangeHead_bg, not under a
        // border-named object.
        HeadUI_ChangeBorder_Button = HeadUI_HeadUIOffset.transform.Find("HeadUI_ChangeHead_bg/Bg").gameObject;
        HeadUI_GM_Button = HeadUI_HeadUIOffset.transform.FindChild("HeadUI_GM/Bg").gameObject;

        HeadUI_ChangeName_Button = HeadUI_HeadUIOffset.transform.Find("HeadUI_ChangeName/Bg").gameObject;
        
        HeadUI_HeroName = HeadUI_HeadUIOffset.transform.Find("headUI_name").gameObject;
        HeadUI_HeroHead = HeadUI_HeadUIOffset.transform.Find("HeadUI_role").gameObject;
        HeadUI_HeroBorder = HeadUI_HeroHead.transform.Find("Bg").gameObject;

        HeadUI_Label = HeadUI_HeadUIOffset.transform.Find("HeadUI_Label").gameObject;
        HeadUI_HeroLevel = HeadUI_Label.transform.Find("BuildingLevel/Contents").gameObject;
        HeadUI_HeroExp = HeadUI_Label.transform.Find("WoodnExp/Contents").gameObject;
        HeadUI_UnitLevel = HeadUI_Label.transform.Find("HeroMaxLevel/Contents").gameObject;
        HeadUI_HeroID = HeadUI_Label.transform.Find("AccountID/Contents").gameObject;

        ExitWindow = ExitPanel.transform.Find("ExitWindow").gameObject;
        AffirmButton = ExitWindow.transform.Find("AffirmButton").gameObject;
        CancelButton = ExitWindow.transform.Find("CancelButton").gameObject;
        HintLabel = ExitWindow.transform.Find("HintLabel").gameObject;
        AffirmLabel = ExitWindow.transform.Find("AffirmLabel").gameObject;
        AffirmLabel2 = ExitWindow.transform.Find("AffirmLabel2").gameObject;
        DiamondIcon = ExitWindow.transform.Find("DiamondIcon").gameObject;

        SystemSetting_Sound = HeadUI_SystemSetting.transform.FindChild("SystemSetting_Button/SystemSetting_Sound/Btn").gameObject;
        SystemSetting_Music = HeadUI_SystemSetting.transform.FindChild("SystemSetting_Button/SystemSetting_Music/Btn").gameObject;

        VersionLabel = HeadUI_SystemSetting.transform.FindChild("Version").GetComponent<UILabel>();
        // Builds the version text as "V", the code version, a comma and the resource version; code
        // 3 and resource 7 give "V3,7".
        VersionLabel.text = "V" + GameProxy.s_CodeVersion.ToString() + "," + GameProxy.s_ResVersion.ToString();

        GraphicsSetting_Button = HeadUI_SystemSetting.transform.FindChild("GraphicsSetting_Button").gameObject;

        // Child Qulity1 to Qulity4 maps to index 0 to 3, matching the values that SetQulityLevel
        // stores.
        for (int i = 0; i < 4; i++)
        {
            GraphicsSetting_Qulitys[i] = GraphicsSetting_Button.transform.FindChild("Line0/Qulity" + (i + 1)).gameObject;
            GraphicsSetting_Qulitys_BG[i] = GraphicsSetting_Qulitys[i].transform.FindChild("Bg").gameObject.GetComponent<UISprite>();
            GraphicsSetting_Qulitys_Press[i] = GraphicsSetting_Qulitys[i].transform.FindChild("Press").gameObject;
            GraphicsSetting_Qulitys_Txt[i] = GraphicsSetting_Qulitys[i].transform.FindChild("switchLable").GetComponent<UILabel>();
        }
        GraphicsSetting_Bloom = GraphicsSetting_Button.transform.FindChild("Line1/BloomButton/Btn").gameObject;
        GraphicsSetting_Bad = GraphicsSetting_Button.transform.FindChild("Line1/BadModeButton/Btn").gameObject;
        // The outline toggle is optional; RefreshOut and the wiring below skip it when this path
        // is absent.
        Transform peakdownTransform = GraphicsSetting_Button.transform.FindChild("Line1/OutModeButton/Btn");
        if (peakdownTransform != null)
        {
            GraphicsSetting_OutLine = peakdownTransform.gameObject;
        }

        Push_Button = GraphicsSetting_Button.transform.FindChild("Line1/PushButton/Btn").gameObject;
       

        GM_Close = HeadUI_GM.transform.FindChild("Close").gameObject;
        GM_Chosse_0 = HeadUI_GM.transform.FindChild("Choose/0").gameObject;
        GM_Chosse_1 = HeadUI_GM.transform.FindChild("Choose/1").gameObject;
        GM_Chosse_2 = HeadUI_GM.transform.FindChild("Choose/2").gameObject;
        GM_Send = HeadUI_GM.transform.FindChild("Btn").gameObject;
        GM_Input = HeadUI_GM.transform.FindChild("Input").GetComponent<UIInput>();
        GM_Text = HeadUI_GM.transform.FindChild("Input/Txt").GetComponent<UILabel>();

        // All three choose buttons share one handler, which works out the choice from the clicked
        // object.
        UIEventListener.Get(GM_Close).onClick = OnClickGMClose;
        UIEventListener.Get(GM_Chosse_0).onClick = OnClickGMChoose;
        UIEventListener.Get(GM_Chosse_1).onClick = OnClickGMChoose;
        UIEventListener.Get(GM_Chosse_2).onClick = OnClickGMChoose;
        UIEventListener.Get(GM_Send).onClick = OnClickGMSend;


        Head_ScrollView = HeadUI_ChangeHead.transform.FindChild("ScrollView").gameObject;

        Border_ScrollView = HeadUI_ChangeBorder.transform.FindChild("ScrollView").gameObject;
        Border_LockDrag = Border_ScrollView.transform.FindChild("LockDrag").gameObject;
        // The explain label is found from the panel root; it starts fully transparent so the fade
        // branch in Update stays idle until SHOW_BORDER_EXPLAIN is raised.
        Border_ExplainLabel = transform.FindChild("ExplainLabel/ExplainLabel").GetComponent<UILabel>();
        Border_Explain = Border_ExplainLabel.transform.FindChild("Explain").GetComponent<UISprite>();
        Border_ExplainLabel.alpha = 0f;

        Name_InputLabel = HeadUI_ChangeName.transform.FindChild("InputLabel").gameObject;
        Name_CancelButton = HeadUI_ChangeName.transform.FindChild("CancelButton").gameObject;
        Name_ConfirmButton = HeadUI_ChangeName.transform.FindChild("ConfirmButton").gameObject;
        Name_RandomButton = HeadUI_ChangeName.transform.FindChild("RandomButton").gameObject;
        
        UIEventListener.Get(HeadUI_close_Button).onClick = OnClickClose;
        UIEventListener.Get(HeadUI_SystemSetting_Button).onClick = OnClickSystemSetting;
        UIEventListener.Get(HeadUI_ChangeHead_Button).onClick = OnClickChangeHead;
        UIEventListener.Get(HeadUI_GM_Button).onClick = OnClickGM;
        UIEventListener.Get(HeadUI_ChangeBorder_Button).onClick = OnClickChangeBorder;
        UIEventListener.Get(HeadUI_ChangeName_Button).onClick = OnClickChangeName;

        SystemSetting_close_Button = HeadUI_SystemSetting.transform.Find("SystemSetting_close").gameObject;
        UIEventListener.Get(SystemSetting_close_Button).onClick = OnClickSystemSettingCloseButton;
        UIEventListener.Get(SystemSetting_Sound).onClick = OnClickSystemSetting_Sound;
        UIEventListener.Get(SystemSetting_Music).onClick = OnClickSystemSetting_Music;
        UIEventListener.Get(ExitButton).onClick = OnClickExitButton;
        UIEventListener.Get(AffirmButton).onClick = OnClickExitAffirmButton;
        UIEventListener.Get(CancelButton).onClick = OnClickExitCancelButton;

        // Each quality button calls a handler that passes a fixed level of 0 to 3.
        UIEventListener.Get(GraphicsSetting_Qulitys[0]).onClick = OnClickGraphicsButton1;
        UIEventListener.Get(GraphicsSetting_Qulitys[1]).onClick = OnClickGraphicsButton2;
        UIEventListener.Get(GraphicsSetting_Qulitys[2]).onClick = OnClickGraphicsButton3;
        UIEventListener.Get(GraphicsSetting_Qulitys[3]).onClick = OnClickGraphicsButton4;
        //右面图像开关
        UIEventListener.Get(GraphicsSetting_Bloom).onClick = OnClickBloom;
        UIEventListener.Get(GraphicsSetting_Bad).onClick = OnClickBad;
        if (GraphicsSetting_OutLine != null)
        {
            UIEventListener.Get(GraphicsSetting_OutLine).onClick = OnClickOut;
        }
        //右面推送开关
        if (Push_Button != null)
        {
            UIEventListener.Get(Push_Button).onClick = OnClickPushButton;
        }
       
      
        UIEventListener.Get(Name_CancelButton).onClick = OnClickCancelButton;
        UIEventListener.Get(Name_ConfirmButton).onClick = OnClickConfirmButton;
        UIEventListener.Get(Name_RandomButton).onClick = OnClickRandomButton;

        // Clicking the backdrop of the head or border picker closes that picker.
        BgHead = HeadUI_ChangeHead.transform.Find("Bg").gameObject;
        BgBorder = HeadUI_ChangeBorder.transform.Find("Bg").gameObject;
        BgName = HeadUI_ChangeName.transform.FindChild("Bg").gameObject;

        UIEventListener.Get(BgHead).onClick = OnClickChangeHeadCloseButton;
        UIEventListener.Get(BgBorder).onClick = OnClickChangeBorderCloseButton;

        // This label is rewritten with the local time every frame in Update.
        GameObject peakTime = HeadUI_HeadUIOffset.transform.Find("Time").gameObject;
        if (peakTime != null)
        {
            m_Time = peakTime.GetComponent<UILabel>();
        }

        HeadUI_ChangeLan = HeadUI_HeadUIOffset.transform.Find("HeadUI_ChangeLan").gameObject;
        HeadUI_ChangeLan.SetActive(true);
        UIEventListener.Get(HeadUI_ChangeLan.transform.FindChild("Bg").gameObject).onClick = OnClickChangeLanButton;
        ChangLan_Panel = transform.Find("ChangeLan").gameObject;
        ChangLan_Close = ChangLan_Panel.transform.FindChild("Bg").gameObject;
        UIEventListener.Get(ChangLan_Close).onClick = OnClickLanClose;
        // The language buttons are named "1" to "4" because OnClickLan parses the clicked object's
        // name.
        for (int a = 0; a < 4; a++)
        {
            m_Lans[a] = ChangLan_Panel.transform.FindChild("BorderWindow/" + (a + 1)).gameObject;
            UIEventListener.Get(m_Lans[a]).onClick = OnClickLan;
            m_Lans[a].transform.FindChild("Lock/Label").GetComponent<UILabel>().text = TextManager.s_LanNames[a + 2];
        }
        m_curLan = ChangLan_Panel.transform.FindChild("BorderWindow/Cur").GetComponent<UISprite>();

        ///GAMECENTER
        HeadUI_RankList = HeadUI_HeadUIOffset.transform.Find("HeadUI_RankList").gameObject;
        HeadUI_Friend = HeadUI_HeadUIOffset.transform.Find("HeadUI_Friend").gameObject;
        HeadUI_Game = HeadUI_HeadUIOffset.transform.Find("HeadUI_Game").gameObject;
        HeadUI_Game_Center = HeadUI_HeadUIOffset.transform.Find("HeadUI_Center").gameObject;
        HeadUI_RankList.SetActive(false);
        HeadUI_Friend.SetActive(false);
        HeadUI_Game.SetActive(false);
        HeadUI_Game_Center.SetActive(false);
        if (PlatFormManager.s_MyPlatForm != null && PlatFormManager.s_MyPlatForm.GetInt("s_hasGameCenter") == 1)
        {
            HeadUI_Game_Center.SetActive(true);
        }
        if (PlatFormManager.s_ChannelId == 1504)
        {
            HeadUI_RankList.SetActive(true);
            HeadUI_Friend.SetActive(true); 
            HeadUI_Game.SetActive(true);
        }

        UIEventListener.Get(HeadUI_RankList).onClick = OnClickRankList;
        UIEventListener.Get(HeadUI_Friend).onClick = OnClickFriend;
        UIEventListener.Get(HeadUI_Game).onClick = OnClickGame;
        UIEventListener.Get(HeadUI_Game_Center).onClick = OnClickGameCenter;

        // Called again here because the call in OnEnable ran before BgObject was set.
        ScalConrolInit();

        // Syncs the quality, bloom, outline, shadow and push widgets with the current QulitySetter
        // values.
        InitQulityLevel();

        RefreshBloom();
        RefreshOut();
        RefreshBadMode();
        RefreshPush();

		InitChatUIPanel();
    }

	/// <summary>
	/// The first TweenScale is used for opening and the second for closing; the closing tweens stay
	/// disabled until OnClickClose turns them on.
	/// </summary>
	private void InitChatUIPanel()
	{
		TweenScale[] tweenScale = gameObject.GetComponents<TweenScale>();
		if(tweenScale != null&&tweenScale.Length>0){
			m_OpenTweenScale = tweenScale[0];
			if(tweenScale.Length>1){
				m_CloseTweenScale = tweenScale[1];
				m_CloseTweenScale.enabled = false;
			}
		}

		m_CloseTweenAlp = gameObject.GetComponent<TweenAlpha>();

		// Closing ends through this callback, so CloseHeadUI runs only after the fade completes.
		m_CloseTweenAlp.AddOnFinished(CloseHeadUI);
		m_CloseTweenAlp.enabled = false;
	}

    /// <summary>
    /// Puts the shared dialog into mode 1, showing only the confirm text with no cost line or
    /// diamond icon.
    /// </summary>
    private void OnClickExitButton(GameObject button) 
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        HeadUIData.Instance().exit = 1;
        AffirmLabel.GetComponent<UILabel>().text = TextIndex.HEADUI_372_0;
        DiamondIcon.SetActive(false);
        AffirmLabel.SetActive(true);
        HintLabel.SetActive(false);
        ExitPanel.SetActive(true);
    }

    /// <summary>
    /// Dispatches on HeadUIData.exit: 1 sends proto 102; 2 saves the chosen language flag and then
    /// sends 102; 0 sends proto 113 with the name in the input label and hides the dialog. Modes 1
    /// and 2 reset exit to 0 first, so a later affirm would take the rename path.
    /// </summary>
    private void OnClickExitAffirmButton(GameObject button) 
    {        
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        if (HeadUIData.Instance().exit == 1)
        {
            HeadUIData.Instance().exit = 0;
            MessageSendManager.Instance().Send102Proto();
        }
        else if (HeadUIData.Instance().exit == 2)
        {
            HeadUIData.Instance().exit = 0;

            // For example, S_LanTOChange 3 saves TextManager.s_ServerFlag[3].
            string saveLan = TextManager.s_ServerFlag[S_LanTOChange];
            PlatFormManager.SaveLan(saveLan);

            MessageSendManager.Instance().Send102Proto();
        }
        else if (HeadUIData.Instance().exit == 0)
        {
            MessageSendManager.Instance().Send113Proto(Name_InputLabel.GetComponent<UILabel>().text);
            ExitPanel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Only hides the dialog; exit keeps its value, and every handler that opens the dialog sets it
    /// again first.
    /// </summary>
    private void OnClickExitCancelButton(GameObject button) 
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        ExitPanel.SetActive(false);
    }

    private void OnClickCancelButton(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        HeadUI_ChangeName.SetActive(false);
        BgObject.SetActive(true);
    }

    /// <summary>
    /// A zero cost sends the rename request at once; otherwise the dialog opens in mode 0 with the
    /// cost, and affirming sends the same request.
    /// </summary>
    private void OnClickConfirmButton(GameObject button) 
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        if (HeroData.s_heroData.m_modifyNameCost == 0)
        {
            MessageSendManager.Instance().Send113Proto(Name_InputLabel.GetComponent<UILabel>().text);
        }
        else 
        {
            HeadUIData.Instance().exit = 0;
            // The hint is the localized prefix followed by the cost, so a cost of 50 appends "50".
            HintLabel.GetComponent<UILabel>().text = TextIndex.HEADUI_411_0 + HeroData.s_heroData.m_modifyNameCost.ToString();
            HintLabel.SetActive(true);
            DiamondIcon.SetActive(true);
            AffirmLabel.SetActive(true);
            AffirmLabel.GetComponent<UILabel>().text = AffirmLabel2.GetComponent<UILabel>().text;
            ExitPanel.SetActive(true);
            // Closing the rename panel hides it but leaves the input label text in place, which
            // the affirm path reads.
            OnClickCancelButton(null);
        }
    }

    private void OnClickRandomButton(GameObject button) 
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // Random.Range with int arguments excludes its upper bound, so A comes from indexes 0 to
        // 201 and B from 0 to 1418.
        string A = (string)DataManager.name_A[UnityEngine.Random.Range(0, 202)];
        string B = (string)DataManager.name_B[UnityEngine.Random.Range(0, 1419)];
        Name_InputLabel.GetComponent<UILabel>().text = A + B.ToString();
    }

    private void OnClickSystemSetting(GameObject button) 
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        // The main page and the settings page are swapped rather than stacked.
        HeadUI_HeadUIOffset.SetActive(false);
        HeadUI_SystemSetting.SetActive(true);
    }

    private void OnClickChangeHead(GameObject button) 
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        // Hides the shared background while the picker is open; raising HEADLIST_INIT makes Update
        // lay out the head icons.
        HeadUI_ChangeHead.SetActive(true);
        BgObject.SetActive(false);

        HeadUIData.Instance().SetFlag((uint)ConstDefineEnum.HeadUIData_Falg_HEADLIST_INIT, 0);
    }

    private void OnClickGM(GameObject button)
    {
        // Each opening clears the previous text and input value; no click sound is played here.
        HeadUI_GM.SetActive(true);

        GM_Text.text = string.Empty;
        GM_Input.value = string.Empty;
    }

    private void OnClickGMChoose(GameObject button)
    {
        // Radio behaviour: every Press marker is cleared before the clicked one is shown, leaving
        // exactly one option marked.
        GM_Chosse_0.transform.FindChild("Press").gameObject.SetActive(false);
        GM_Chosse_1.transform.FindChild("Press").gameObject.SetActive(false);
        GM_Chosse_2.transform.FindChild("Press").gameObject.SetActive(false);

        button.transform.FindChild("Press").gameObject.SetActive(true);
    }

    private void OnClickGMClose(GameObject button)
    {
        HeadUI_GM.SetActive(false);
    }

    private void OnClickGMSend(GameObject button)
    {
        // The first option whose Press marker is active wins; when none is marked the value stays
        // 0.
        int select = 0;

        if (GM_Chosse_0.transform.FindChild("Press").gameObject.activeSelf)
        {
            select = 0;
        }
        else if (GM_Chosse_1.transform.FindChild("Press").gameObject.activeSelf)
        {
            select = 1;
        }
        else if (GM_Chosse_2.transform.FindChild("Press").gameObject.activeSelf)
        {
            select = 2;
        }

        // The command text comes from the input's child label; an empty label shows an error and
        // nothing is sent.
        string content = GM_Text.text;

		if(content.Length == 0)
		{
			UIManager.Instance().ShowErrorUI(TextIndex.GM_NOT_NULL);
			return;
		}

        // Proto 112 carries the option index and the text; the reply is expected to raise
        // GMPROTO_INIT, and Update then clears the box.
        MessageSendManager.Instance().Send112Proto(select, content);
    }

    private void OnClickChangeBorder(GameObject button) 
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        // Same pattern as the head picker, raising BORDERLIST_INIT so Update lays out the borders.
        HeadUI_ChangeBorder.SetActive(true);
        BgObject.SetActive(false);

        HeadUIData.Instance().SetFlag((uint)ConstDefineEnum.HeadUIData_Falg_BORDERLIST_INIT, 0);
    }

    private void OnClickChangeName(GameObject button) 
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // Prefills a random name so the panel opens with a suggestion; the pick works as in
        // OnClickRandomButton.
        string A = (string)DataManager.name_A[UnityEngine.Random.Range(0, 202)];
        string B = (string)DataManager.name_B[UnityEngine.Random.Range(0, 1419)];
        Name_InputLabel.GetComponent<UILabel>().text = A + B.ToString();
        HeadUI_ChangeName.SetActive(true);
        BgObject.SetActive(false);
    }

    private void OnClickSystemSettingCloseButton(GameObject button) 
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        HeadUI_SystemSetting.SetActive(false);
        HeadUI_HeadUIOffset.SetActive(true);
    }

    /// <summary>
    /// The click sound plays before the toggle; the saved preference is inverted against the flag,
    /// storing 0 for music on and 1 for off.
    /// </summary>
    private void OnClickSystemSetting_Music(GameObject button) 
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        if (!AudioManager.Instance().MusicOn) // 打开音乐。
        {
            button.transform.FindChild("Press").gameObject.SetActive(true);
            button.transform.FindChild("Normal").gameObject.SetActive(false);
            AudioManager.Instance().MusicOn = true;
            PlayerPrefs.SetInt("Music", 0);
            AudioManager.Instance().SetMusic();
        }
        else
        {
            button.transform.FindChild("Press").gameObject.SetActive(false);
            button.transform.FindChild("Normal").gameObject.SetActive(true);
            AudioManager.Instance().MusicOn = false;
            PlayerPrefs.SetInt("Music", 1);
            AudioManager.Instance().SetMusic();
        }
    }

    /// <summary>
    /// The click sound plays only in the turning-on branch, after SoundOn is set; the saved value
    /// follows the same 0 for on and 1 for off rule as music.
    /// </summary>
    private void OnClickSystemSetting_Sound(GameObject button)
    {
        if (!AudioManager.Instance().SoundOn) // 打开音效。
        {
            button.transform.FindChild("Press").gameObject.SetActive(true);
            button.transform.FindChild("Normal").gameObject.SetActive(false);
            AudioManager.Instance().SoundOn = true;  // 设置音效打开
            AudioManager.Instance().PlayUIAudio("ButtonOK"); // 播放打开音效时增加一个通用按钮音效
            PlayerPrefs.SetInt("Sound", 0);
        }
        else
        {
            button.transform.FindChild("Press").gameObject.SetActive(false);
            button.transform.FindChild("Normal").gameObject.SetActive(true);
            AudioManager.Instance().SoundOn = false;  // 设置音效关闭
            PlayerPrefs.SetInt("Sound", 1);
        }
    }

    /// <summary>
    /// Update also calls this with a null button after an avatar change is confirmed.
    /// </summary>
    private void OnClickChangeHeadCloseButton(GameObject button) 
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        HeadUI_ChangeHead.SetActive(false);
        BgObject.SetActive(true);
    }

    private void OnClickChangeBorderCloseButton(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        HeadUI_ChangeBorder.SetActive(false);
        BgObject.SetActive(true);
    }

    private void OnClickChangeLanButton(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        // The current language sprite name comes from TextManager.getDatName.
        ChangLan_Panel.gameObject.SetActive(true);
        string name = TextManager.getDatName();
        m_curLan.spriteName = name;
        // Maps the current language to an entry index, so s_Lan 4 marks entry 2, the button named
        // "3"; a language below 2 or above 5 leaves every entry unmarked.
        int cur = (int)TextManager.s_Lan-2;
        for (int a = 0; a < m_Lans.Length; a++ )
        {
            if (a == cur)
            {
                m_Lans[a].transform.FindChild("Lock/Select").gameObject.SetActive(true);
            }
            else 
            {
                m_Lans[a].transform.FindChild("Lock/Select").gameObject.SetActive(false);
            }
        }
    }

    //语言
    private void OnClickLan(GameObject button) {

        // The button name plus 1 becomes the saved index; button "2" gives 3, the same language
        // whose name label was s_LanNames[3]. A non-numeric name makes int.Parse throw. Nothing
        // changes until the dialog is affirmed in mode 2.
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        S_LanTOChange = int.Parse(button.name) + 1;
        HeadUIData.Instance().exit = 2;
        AffirmLabel.GetComponent<UILabel>().text = TextIndex.CHANGE_LAN;
        HintLabel.SetActive(false);
        DiamondIcon.SetActive(false);
        AffirmLabel.SetActive(true);
        ExitPanel.SetActive(true);
    }

    private void OnClickLanClose(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        ChangLan_Panel.gameObject.SetActive(false);
    }

    //推送开关
    private void OnClickPushButton(GameObject button) 
    {
        // Any state of 0 or below becomes 1 and any positive state becomes 0; the pressed look
        // then means the state is 0 or below.
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        if (QulitySetter.s_PushState <= 0)
        {
            QulitySetter.s_PushState = 1;
        }
        else
        {
            QulitySetter.s_PushState = 0;
        }
        if (QulitySetter.s_PushState<=0)
        {
            Push_Button.transform.FindChild("Press").gameObject.SetActive(true);
            Push_Button.transform.FindChild("Normal").gameObject.SetActive(false);
        }
        else
        {
            Push_Button.transform.FindChild("Press").gameObject.SetActive(false);
            Push_Button.transform.FindChild("Normal").gameObject.SetActive(true);
        }
        // The new state is persisted right after the widget update.
        QulitySetter.SavePushState();
    }

    //画质档位
    public void InitQulityLevel()
    {
        // Only highlights the current level and clears none of the others; s_ResolutionType must
        // be 0 to 3 or the array index throws.
        GraphicsSetting_Qulitys_BG[QulitySetter.s_ResolutionType].spriteName = "circleLight";
        GraphicsSetting_Qulitys_Press[QulitySetter.s_ResolutionType].SetActive(true);
        GraphicsSetting_Qulitys_Txt[QulitySetter.s_ResolutionType].color = Color.green;
        GraphicsSetting_Qulitys_Txt[QulitySetter.s_ResolutionType].fontSize = 18;
    }

	/// <summary>
	/// Returns early when the optional outline button was not found in Start.
	/// </summary>
	public void RefreshOut()
	{
		if (GraphicsSetting_OutLine == null)
		{
			return;
		}
		if (QulitySetter.s_UseOutLineShader)
		{
			GraphicsSetting_OutLine.transform.FindChild("Press").gameObject.SetActive(true);
			GraphicsSetting_OutLine.transform.FindChild("Normal").gameObject.SetActive(false);
		}
		else
		{
			GraphicsSetting_OutLine.transform.FindChild("Press").gameObject.SetActive(false);
			GraphicsSetting_OutLine.transform.FindChild("Normal").gameObject.SetActive(true);
		}
	}
	
	public void RefreshBloom()
	{
		// The pressed look shows when bloom is on.
		if (QulitySetter.s_OpenBloom)
		{
			GraphicsSetting_Bloom.transform.FindChild("Press").gameObject.SetActive(true);
			GraphicsSetting_Bloom.transform.FindChild("Normal").gameObject.SetActive(false);
		}
		else
		{
			GraphicsSetting_Bloom.transform.FindChild("Press").gameObject.SetActive(false);
			GraphicsSetting_Bloom.transform.FindChild("Normal").gameObject.SetActive(true);
		}
	}

    public void RefreshBadMode() {
        // The pressed look tracks s_RealShadow, which the shadow toggle flips.
        if (QulitySetter.s_RealShadow)
        {
            GraphicsSetting_Bad.transform.FindChild("Press").gameObject.SetActive(true);
            GraphicsSetting_Bad.transform.FindChild("Normal").gameObject.SetActive(false);
        }
        else
        {
            GraphicsSetting_Bad.transform.FindChild("Press").gameObject.SetActive(false);
            GraphicsSetting_Bad.transform.FindChild("Normal").gameObject.SetActive(true);
        }
    }

    public void RefreshPush() {
        // Same inverted rule as OnClickPushButton: a state of 0 or below shows pressed.
        if (QulitySetter.s_PushState<= 0)
        {
            Push_Button.transform.FindChild("Press").gameObject.SetActive(true);
            Push_Button.transform.FindChild("Normal").gameObject.SetActive(false);
        }
        else
        {
            Push_Button.transform.FindChild("Press").gameObject.SetActive(false);
            Push_Button.transform.FindChild("Normal").gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Does nothing when the level is unchanged. Otherwise it resets the old button to circleBase,
    /// white text and size 16, highlights the new one with circleLight, green text and size 18,
    /// then saves and applies. For example, going from level 1 to 2 resets index 1 and lights index
    /// 2.
    /// </summary>
    void SetQulityLevel(int _Q)
    {
        if (_Q == QulitySetter.s_ResolutionType)
        {
            return;
        }
        // The guard allows a negative stored level that has no button to reset.
        if (QulitySetter.s_ResolutionType >= 0)
        {
            GraphicsSetting_Qulitys_BG[QulitySetter.s_ResolutionType].spriteName = "circleBase";
            GraphicsSetting_Qulitys_Txt[QulitySetter.s_ResolutionType].color = Color.white;
            GraphicsSetting_Qulitys_Txt[QulitySetter.s_ResolutionType].fontSize = 16;
            GraphicsSetting_Qulitys_Press[QulitySetter.s_ResolutionType].SetActive(false);
        }
        QulitySetter.s_ResolutionType = _Q;
        if (_Q >= 0)
        {
            GraphicsSetting_Qulitys_BG[_Q].spriteName = "circleLight";
            GraphicsSetting_Qulitys_Txt[_Q].color = Color.green;
            GraphicsSetting_Qulitys_Txt[_Q].fontSize = 18;
            GraphicsSetting_Qulitys_Press[_Q].SetActive(true);
        }
        QulitySetter.SaveQulitySet();
        QulitySetter.ApplayQulitySet(false);
    }

    void OnClickGraphicsButton1(GameObject button) 
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        SetQulityLevel(0);        
    }

    void OnClickGraphicsButton2(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        SetQulityLevel(1);
    }

    void OnClickGraphicsButton3(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        SetQulityLevel(2);
    }

    void OnClickGraphicsButton4(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        SetQulityLevel(3);
    }

	/// <summary>
	/// Flips bloom, updates the widget, then applies bloom, calls SetAmplifyColor with an empty
	/// string and saves, in that order.
	/// </summary>
	private void OnClickBloom(GameObject button)
	{
	    AudioManager.Instance().PlayUIAudio("ButtonOK");
		QulitySetter.s_OpenBloom = !QulitySetter.s_OpenBloom;
		if (QulitySetter.s_OpenBloom)
		{
			GraphicsSetting_Bloom.transform.FindChild("Press").gameObject.SetActive(true);
			GraphicsSetting_Bloom.transform.FindChild("Normal").gameObject.SetActive(false);
		}
		else
		{
			GraphicsSetting_Bloom.transform.FindChild("Press").gameObject.SetActive(false);
			GraphicsSetting_Bloom.transform.FindChild("Normal").gameObject.SetActive(true);
		}
		QulitySetter.SetBloom();
        QulitySetter.SetAmplifyColor(string.Empty);
		QulitySetter.SaveBloom();
	}

	/// <summary>
	/// Flips the real-shadow flag and also shows or hides every citizen in
	/// BuildingUIData.m_Citizens to match, then persists through SaveQulitySet.
	/// </summary>
	void OnClickBad(GameObject button)
	{
	    AudioManager.Instance().PlayUIAudio("ButtonOK");
	    QulitySetter.s_RealShadow = !QulitySetter.s_RealShadow;
	    if (QulitySetter.s_RealShadow)
        {
            GraphicsSetting_Bad.transform.FindChild("Press").gameObject.SetActive(true);
            GraphicsSetting_Bad.transform.FindChild("Normal").gameObject.SetActive(false);
            foreach (BuildingCitizen citizen in BuildingUIData.Instance().m_Citizens)
            {
                citizen.gameObject.SetActive(true);
            }
        }
        else
        {
            GraphicsSetting_Bad.transform.FindChild("Press").gameObject.SetActive(false);
            GraphicsSetting_Bad.transform.FindChild("Normal").gameObject.SetActive(true);
            foreach (BuildingCitizen citizen in BuildingUIData.Instance().m_Citizens)
            {
                citizen.gameObject.SetActive(false);
            }
        }
	    QulitySetter.SaveQulitySet();
	}

	/// <summary>
	/// Wired only when the optional outline button exists, so GraphicsSetting_OutLine is not null
	/// here.
	/// </summary>
	void OnClickOut(GameObject button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		QulitySetter.s_UseOutLineShader = !QulitySetter.s_UseOutLineShader;
		if (QulitySetter.s_UseOutLineShader)
		{
			GraphicsSetting_OutLine.transform.FindChild("Press").gameObject.SetActive(true);
			GraphicsSetting_OutLine.transform.FindChild("Normal").gameObject.SetActive(false);
		}
		else
		{
			GraphicsSetting_OutLine.transform.FindChild("Press").gameObject.SetActive(false);
			GraphicsSetting_OutLine.transform.FindChild("Normal").gameObject.SetActive(true);
		}
		QulitySetter.SetOutLine();
		QulitySetter.SaveOutLine();
	}

    /// <summary>
    /// Attaches a UIScaleControl to the main page if none exists and starts it; m_state is true for
    /// opening and false for closing in CloseHeadUI.
    /// </summary>
    private void ScaleControl(GameObject button, bool m_state)
    {
        m_UIScaleControl = HeadUI_HeadUIOffset.GetComponent<UIScaleControl>();
        if (m_UIScaleControl == null)
        {
            m_UIScaleControl = HeadUI_HeadUIOffset.AddComponent<UIScaleControl>();
            m_UIScaleControl.StartScale(m_state, true, true);
        }
        else
        {
            m_UIScaleControl.StartScale(m_state, true, true);
        }
    }

    /// <summary>
    /// Each block checks one HeadUIData flag, handles it and clears it, so each raise is handled
    /// exactly once on the next frame.
    /// </summary>
    void Update() {
        // Rename succeeded: the input label text becomes the role name, and the rename panel and
        // dialog close whichever path sent the request.
        if (HeadUIData.Instance().CheckFlag((uint)ConstDefineEnum.HeadUIData_Falg_NameProto_INIT, 0))
        {
            HeroData.s_heroData.m_RoleName = Name_InputLabel.GetComponent<UILabel>().text;
            HeadUI_HeroName.GetComponent<UILabel>().text = Name_InputLabel.GetComponent<UILabel>().text;
            if (HeadUI_ChangeName.activeSelf)
            {
                HeadUI_ChangeName.SetActive(false);
                BgObject.SetActive(true);
            }
            if (ExitPanel.activeSelf)
            {
                ExitPanel.SetActive(false);
            }
            HeadUIData.Instance().ClearFlag((uint)ConstDefineEnum.HeadUIData_Falg_NameProto_INIT, 0);
        }

        if (HeadUIData.Instance().CheckFlag((uint)ConstDefineEnum.HeadUIData_Falg_GMPROTO_INIT, 0))
        {
            GM_Text.text = string.Empty;
            GM_Input.value = string.Empty;   // 清空GM界面的输入框

            HeadUIData.Instance().ClearFlag((uint)ConstDefineEnum.HeadUIData_Falg_GMPROTO_INIT, 0);
        }

        // Full refresh raised by OnEnable: returns to the main page, closes every sub-panel, and
        // fills the labels, icons, audio toggles and graphics widgets.
        if (HeadUIData.Instance().CheckFlag((uint)ConstDefineEnum.HeadUIData_Falg_HEADUI_INIT, 0))
        {
            HeadUI_HeadUIOffset.SetActive(true);
            HeadUI_SystemSetting.SetActive(false);
            HeadUI_ChangeHead.SetActive(false);
            HeadUI_ChangeBorder.SetActive(false);
            HeadUI_ChangeName.SetActive(false);
            ExitPanel.SetActive(false);
            
            HeadUI_HeroLevel.GetComponent<UILabel>().text = HeroData.s_heroData.m_Level.ToString(); 	

            role_levelup level = HeroData.s_heroData.m_RoleLevelUp;
            // The maximum experience comes from the current level-up record, so the display shows,
            // for example, 120/300; at or above the maximum level it shows the max-level text
            // instead.
            HeroData.s_heroData.m_MaxExp = level.upExp;
            if (HeroData.s_heroData.m_Level >= HeroData.s_heroData.m_MaxLevel)
            {
                HeadUI_HeroExp.GetComponent<UILabel>().text = TextIndex.HEAD_UI_MAX_LEVEL;
            }
            else
            {
                HeadUI_HeroExp.GetComponent<UILabel>().text = HeroData.s_heroData.m_curExp + "/" + HeroData.s_heroData.m_MaxExp;
            }

            HeadUI_UnitLevel.GetComponent<UILabel>().text = HeroData.s_heroData.m_RoleLevelUp.heroLevel.ToString();
            HeadUI_HeroID.GetComponent<UILabel>().text = HeroData.s_heroData.m_RoleID.ToString();
            HeadUI_HeroHead.GetComponent<UISprite>().spriteName = HeadUIData.Instance().HeadID.ToString();
            HeadUI_HeroBorder.GetComponent<UISprite>().spriteName = HeadUIData.Instance().BorderID.ToString();

            SystemSetting_Sound.transform.FindChild("Press").gameObject.SetActive(AudioManager.Instance().SoundOn);
            SystemSetting_Sound.transform.FindChild("Normal").gameObject.SetActive(!AudioManager.Instance().SoundOn);
            SystemSetting_Music.transform.FindChild("Press").gameObject.SetActive(AudioManager.Instance().MusicOn);
            SystemSetting_Music.transform.FindChild("Normal").gameObject.SetActive(!AudioManager.Instance().MusicOn);

            // A role name equal to the account ID string, such as name "12345" with ID 12345, is
            // shown as blank.
            if (HeroData.s_heroData.m_RoleName == HeroData.s_heroData.m_RoleID.ToString())
            {
                HeadUI_HeroName.GetComponent<UILabel>().text = string.Empty;
            }
            else 
            {
                HeadUI_HeroName.GetComponent<UILabel>().text = HeroData.s_heroData.m_RoleName;
            }
            InitQulityLevel();

            RefreshBloom();
            RefreshOut();
            RefreshBadMode();
            RefreshPush();

            HeadUIData.Instance().ClearFlag((uint)ConstDefineEnum.HeadUIData_Falg_HEADUI_INIT, 0);
        }
        // Avatar or border change confirmed: updates the sprite, closes that picker, and raises
        // the main UI flag so the main screen's head icon refreshes as well.
        if (HeadUIData.Instance().CheckFlag((uint)ConstDefineEnum.HeadUIData_Falg_HEADUIICON_INIT, 0))
        {
            if (HeadUIData.Instance().CheckFlag((uint)ConstDefineEnum.HeadUIData_Falg_CHANGE_HEAD, 0))
            {
                HeadUI_HeroHead.GetComponent<UISprite>().spriteName = HeadUIData.Instance().HeadID.ToString();
                HeadUIData.Instance().ClearFlag((uint)ConstDefineEnum.HeadUIData_Falg_CHANGE_HEAD, 0);
                OnClickChangeHeadCloseButton(null);
            }

            if (HeadUIData.Instance().CheckFlag((uint)ConstDefineEnum.HeadUIData_Falg_CHANGE_BORDER, 0))
            {
                HeadUI_HeroBorder.GetComponent<UISprite>().spriteName = HeadUIData.Instance().BorderID.ToString();
                HeadUIData.Instance().ClearFlag((uint)ConstDefineEnum.HeadUIData_Falg_CHANGE_BORDER, 0);
                OnClickChangeBorderCloseButton(null);
            }
            
            MainUIData.Instance().SetFlag((uint)ConstDefineEnum.MainUIData_Falg_HEADICON_INIT, 0);
            HeadUIData.Instance().ClearFlag((uint)ConstDefineEnum.HeadUIData_Falg_HEADUIICON_INIT, 0);
        }

        // Closing is handed to HeadUIData.HeadUI_close when that flag is raised.
        if (HeadUIData.Instance().CheckFlag((uint)ConstDefineEnum.HeadUIData_Falg_HEADUI_CLOSE, 0))
        {
            HeadUIData.Instance().HeadUI_close();
            HeadUIData.Instance().ClearFlag((uint)ConstDefineEnum.HeadUIData_Falg_HEADUI_CLOSE, 0);
        }

		// Shows the border explanation with a backing sprite 60 wider than the text, so a 200-wide
		// label gets a 260-wide sprite, and holds it opaque for 2 seconds.
		if (HeadUIData.Instance().CheckFlag((uint)ConstDefineEnum.HeadUIData_Falg_SHOW_BORDER_EXPLAIN, 0))
        {
            Border_ExplainLabel.GetComponent<UILabel>().text = HeadUIData.Instance().BorderExplain;   
            Border_Explain.width = Border_ExplainLabel.width + 60;
            Border_ExplainLabel.transform.parent.gameObject.SetActive(true);
            Border_ExplainLabel.alpha = 1F;
            delay = 2f;

            HeadUIData.Instance().ClearFlag((uint)ConstDefineEnum.HeadUIData_Falg_SHOW_BORDER_EXPLAIN, 0);
        }

        // After the hold, alpha drops by the frame time, so a full fade takes about one second;
        // the block goes idle once alpha reaches 0.
        if (Border_ExplainLabel.alpha > 0)
        {
            if (delay > 0f)
            {
                delay -= Time.deltaTime;
            }
            else
            {
                Border_ExplainLabel.alpha -= Time.deltaTime;
            }
        }

        // Lays heads out in a 5-column grid with 130 spacing from (-250, 90); unlocked heads come
        // first, and then locked ones that are active. For example, the eighth unlocked head
        // (count 7) sits at column 2, row 1: x = -250 + 260 = 10, y = 90 - 130 = -40.
        if (HeadUIData.Instance().CheckFlag((uint)ConstDefineEnum.HeadUIData_Falg_HEADLIST_INIT, 0))
        {
            if (HeadUIData.Instance().HeadList.size > 0)
            {
                List<int> notActive = new List<int>();

                int active = 0;
                for (int i = 0; i < HeadUIData.Instance().HeadList.size; i++)
                {
                    HeroHead hd = HeadUIData.Instance().HeadList[i];

                    hd.SetHead();

                    hd.transform.parent = Head_ScrollView.transform;
                    HeroHeadInfo m_Info = hd.m_Info;

                    // Heads inactive in the hierarchy are neither renamed nor placed.
                    if (m_Info.enable && hd.gameObject.activeInHierarchy)
                    {
                        hd.name = m_Info._data.iconsId.ToString();
                        position.x = -250 + (active % 5) * 130;
                        position.y = 90 - (active / 5) * 130;
                        hd.transform.localPosition = position;
                        active++;
                    }
                    else if (hd.gameObject.activeInHierarchy)
                    {
                        notActive.Add(i);
                    }

                    // The selection mark follows a match between the icon id and
                    // HeadUIData.HeadID.
                    if (hd.m_Info._data.iconsId == HeadUIData.Instance().HeadID)
                    {
                        hd.SetSelect(true);
                    }
                    else
                    {
                        hd.SetSelect(false);
                    }
                }

                // The count continues from the unlocked pass, so locked heads fill the grid slots
                // after them.
                for (int i = 0; i < notActive.Count; i++)
                {
                    HeroHead hd = HeadUIData.Instance().HeadList[notActive[i]];
                    HeroHeadInfo m_Info = hd.m_Info;

                    hd.name = m_Info._data.iconsId.ToString();
                    position.x = -250 + (active % 5) * 130;
                    position.y = 90 - (active / 5) * 130;
                    hd.transform.localPosition = position;
                    active++;
                }
            }

            HeadUIData.Instance().ClearFlag((uint)ConstDefineEnum.HeadUIData_Falg_HEADLIST_INIT, 0);
        }


        // Borders go in one column with 120 spacing; each border is parented and placed only once,
        // guarded by inited, while its selection mark is refreshed every time.
        if (HeadUIData.Instance().CheckFlag((uint)ConstDefineEnum.HeadUIData_Falg_BORDERLIST_INIT, 0))
        {
            if (HeadUIData.Instance().BorderList.size > 0)
            {
                int active = 0;
                int notActive = 0;

				for (int i = 0; i < HeadUIData.Instance().BorderList.size; i++)
                {
                    HeroBorder bd = HeadUIData.Instance().BorderList[i];

					bd.Refresh();

                    if (!bd.inited)
                    {
                        bd.inited = true;

                        bd.transform.parent = Border_ScrollView.transform;

                        HeroBorderInfo  m_Info = bd.m_Info;

                        bd.name = m_Info._data.iconsFrameId.ToString();

                        if (bd.m_Info.enable)
                        {
                            // For example, two enabled borders followed by one disabled border
                            // give y = 90, -30, and then 30 - 240 - 0 = -210.
                            position.y = 90 - active * 120;
                            position.x = 0;
                            bd.transform.localPosition = position;
                            active++;
                        }
                        else
                        {
                            position.y = 30 - active * 120 - notActive * 120;
                            position.x = 0;
                            bd.transform.localPosition = position;
                            notActive++;
                        }
                        // LockDrag is placed only when the last list entry is first laid out, at
                        // 150 - active * 120; with two enabled borders that is -90.
                        if (i == HeadUIData.Instance().BorderList.size - 1)
                        {
                            position.y = 150 - active * 120;
                            position.x = 0;
                            Border_LockDrag.transform.localPosition = position;
                        }
                        bd.transform.localScale = Vector3.one;
                        bd.gameObject.SetActive(true);
                    }

                    // Selection compares iconsFrame with BorderID, while the object name above
                    // uses iconsFrameId.
                    bd.m_Select.SetActive(bd.m_Info._data.iconsFrame == HeadUIData.Instance().BorderID);
                }
            }

            HeadUIData.Instance().ClearFlag((uint)ConstDefineEnum.HeadUIData_Falg_BORDERLIST_INIT, 0);
        }

        // The clock label is optional and refreshed every frame.
        if (m_Time != null)
        {
            m_Time.text = UtilTools.GetLocalTimeStr();
        }
    }

    void OnClickRankList(GameObject button) 
    {
        // Each platform request sends a five-slot array holding a PlatFormManager constant in the
        // first slot and empty strings in the other four.
        BgObject.SetActive(true);
        string[] _list = new string[5];
        _list[0] = PlatFormManager.s_Ranklist_360;
        _list[1] = string.Empty;
        _list[2] = string.Empty;
        _list[3] = string.Empty;
        _list[4] = string.Empty;
        PlatFormManager.s_MyPlatForm.SendPlatFormMsg(_list);
    }

    void OnClickFriend(GameObject button)
    {
        BgObject.SetActive(true);
        string[] _list = new string[5];
        _list[0] = PlatFormManager.s_Friend_360;
        _list[1] = string.Empty;
        _list[2] = string.Empty;
        _list[3] = string.Empty;
        _list[4] = string.Empty;
        PlatFormManager.s_MyPlatForm.SendPlatFormMsg(_list);
    }

    void OnClickGameCenter(GameObject button)
    {
        // Opens the platform's Game Center view through the platform object.
        BgObject.SetActive(true);
        PlatFormManager.s_MyPlatForm.Center();
    }

    void OnClickGame(GameObject button)
    {
        BgObject.SetActive(true);
        string[] _list = new string[5];
        _list[0] = PlatFormManager.s_Game_360;
        _list[1] = string.Empty;
        _list[2] = string.Empty;
        _list[3] = string.Empty;
        _list[4] = string.Empty;
        PlatFormManager.s_MyPlatForm.SendPlatFormMsg(_list);
    }

	/// <summary>
	/// Resets the closing tweens and restarts the opening one; on the first OnEnable, which comes
	/// before Start, m_CloseTweenAlp is null and only the opening part can run.
	/// </summary>
	public void OnClickZhanShuFlag()
	{
		if(m_CloseTweenAlp!=null){

			m_CloseTweenAlp.ResetToBeginning();
			m_CloseTweenAlp.enabled = false;

			m_CloseTweenScale.ResetToBeginning();
			m_CloseTweenScale.enabled = false;
		}

		if(m_OpenTweenScale!=null){
			m_OpenTweenScale.enabled = true;
			m_OpenTweenScale.ResetToBeginning();
		}
	}

	/// <summary>
	/// With tweens present it starts the closing fade and scale, hides the background, and leaves
	/// CloseHeadUI to the fade's finish callback; without them it closes at once.
	/// </summary>
	public void OnClickClose(GameObject m_Button) 
	{
		if(m_CloseTweenAlp != null)
		{
			m_CloseTweenAlp.enabled = true;
			m_CloseTweenAlp.ResetToBeginning();
			
			m_CloseTweenScale.enabled = true;
			m_CloseTweenScale.ResetToBeginning();

            transform.Find("Bg").gameObject.SetActive(false);
		}else{
			CloseHeadUI();
		}
    }

    /// <summary>
    /// Restores the main page over the settings page, then scales the main page out through
    /// ScaleControl with false.
    /// </summary>
    public void CloseHeadUI()
    {
		AudioManager.Instance().PlayUIAudio("ButtonOK");
        HeadUI_HeadUIOffset.SetActive(true);
        HeadUI_SystemSetting.SetActive(false);
        ScaleControl(HeadUI_close_Button, false);
    }
}
