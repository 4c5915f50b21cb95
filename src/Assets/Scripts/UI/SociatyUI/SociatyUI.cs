/*
 * Drives the guild screen. Awake attaches a controller component to each named child panel and
 * wires the exit button and the background texture. OnEnable and OnDisable reset the panels and
 * choose the starting view by whether HeroData holds a guild ID. Update polls flags on the
 * SociatyUIData singleton to open or close panels: other code requests a panel change by setting a
 * flag, and Update acts on it on a later frame and clears it. The exit button's effect depends on
 * SociatyUIData.mCloseType, which OnClickClose reads and, after closing a sub-panel, resets to
 * CloseAll, so a second click closes the whole screen.
 */
using UnityEngine;

public class SociatyUI : MonoBehaviour {

    public static bool FirstEnterSociatyBuildChange = false;

	//未加入公会按钮盘
	private NotSociatyUI mNotHaveSociatyPanel;
	
	//已加入公会按钮盘
	private HaveSociatyUI mHaveSociatyPanel;
	
	//管理面板
	private SociatyManagerUI mManagerPanel;
	
	//英雄营
	private SociatyHeroCampUI mHeroCampPanel;
	
	//日志
	private SociatyLogUI mLogPanel;
	
	//公会信息
	private SociatyInfoPanel mSociatyInfoPanel;
	
	//英雄训练场
	private SociatyHeroTrainUI mHeroTrainPanel;

    //科技
    private SciencePanel mSciencePanel;
    //更改信息
    private SociatyChangeInfoPanel mChangeInfoPanel;
	
	//公会背景面板
	private SociatyFunctionUI mBGPanel;

    private SocialRedPackUI mRedPackUI;
	
	private GameObject mParticle;

	//贴图
	private UITexture mBG;
	
	private UILabel mTitle;
	
	private GameObject mClose;
	
	/// <summary>
	/// Parent of the Exit button and the Title label; OnEnable re-anchors it when the player has a
	/// guild.
	/// </summary>
	private GameObject mTopLeftObject;
	
	/// <summary>
	/// Each path must exist in the hierarchy; FindChild returns null for a missing child, and the
	/// following member access then throws.
	/// </summary>
	void Awake()
	{
		mSociatyInfoPanel = transform.FindChild("SociatyMessage").gameObject.AddComponent<SociatyInfoPanel>();
		
		mNotHaveSociatyPanel = transform.FindChild("NotHaveSociaty").gameObject.AddComponent<NotSociatyUI>();
		
		mHaveSociatyPanel = transform.FindChild("HaveSociatyBase").gameObject.AddComponent<HaveSociatyUI>();
	
		mHeroCampPanel = transform.FindChild("HeroCamp").gameObject.AddComponent<SociatyHeroCampUI>();
		
		mManagerPanel = transform.FindChild("ManagerPanel").gameObject.AddComponent<SociatyManagerUI>();
		
		mLogPanel = transform.FindChild("LogPanel").gameObject.AddComponent<SociatyLogUI>();
		
		mHeroTrainPanel = transform.FindChild("HeroTrain").gameObject.AddComponent<SociatyHeroTrainUI>();

        mChangeInfoPanel = transform.FindChild("InfoPanel").gameObject.AddComponent<SociatyChangeInfoPanel>();
		
		mBGPanel = transform.FindChild("Panel").gameObject.AddComponent<SociatyFunctionUI>();
		
		GameObject container = mBGPanel.gameObject.transform.FindChild("Scroll View/Container").gameObject;
		
		UtilTools.InitAnchors(container, null, 0.0f, 0.0f, 0.0f, 0.0f,true);

        // The background texture is given the Scroll View, the Container's parent, as its panel.
        // Its movement is then switched on and off through the static
        // SociatyBGMove.sTextureCanMove.
        mBGPanel.transform.FindChild("Scroll View/Container/Texture").gameObject.AddComponent<SociatyBGMove>().mPanel = container.transform.parent.gameObject;
		
		mTopLeftObject = gameObject.transform.FindChild("ClosePanel/TopLeft").gameObject;
		
		mClose = mTopLeftObject.transform.FindChild("Exit").gameObject;

        mClose.AddComponent<UIEventListener>().onClick = OnClickClose;
		
		mTitle = mTopLeftObject.gameObject.transform.FindChild("Title").GetComponent<UILabel>();

        mSciencePanel = this.transform.FindChild("SciencePanel").gameObject.AddComponent<SciencePanel>();

        mRedPackUI = this.transform.FindChild("RedPackets").gameObject.AddComponent<SocialRedPackUI>();
        // The red-packet panel starts hidden and is shown only when Update sees mOpenRedPack.
        mRedPackUI.gameObject.SetActive(false);

        mBG = transform.FindChild("Panel/Scroll View/Container/Texture").GetComponent<UITexture>();

        // Subscribing before LoadTexture means that a load which reports back during that call
        // still reaches OnLoadSociatyBG.
        SociatyUIData.Instance().s_TextureEvent += OnLoadSociatyBG;

        SociatyUIData.Instance().LoadTexture();
			
		mParticle = gameObject.transform.FindChild("Panel/Scroll View/ui_gonghuichangjing").gameObject;
	}

    /// <summary>
    /// Receives the texture through SociatyUIData.NotifyTextureLoaded and puts it on the scrolling
    /// background.
    /// </summary>
    private void OnLoadSociatyBG(Texture text)
    {
        mBG.mainTexture = text;
    }
	
	void OnEnable()
	{
		// Hiding every sub-panel first makes each opening start from the same state, whatever was
		// left open last time.
		CloseAllPanel();
		
		// A non-empty guild ID marks the player as a guild member; SociatyUIData sets it to an
		// empty string when the guild is left or dismissed. Members get the background panel, a
		// re-anchored exit button and a movable background. Others get request 905, with no
		// background and no exit button.
		if(HeroData.s_heroData.m_SociatyID.Length > 0)
		{
			MessageSendManager.Instance().SendProto903();
			
			MessageSendManager.Instance().SendProto900();
			
			mBGPanel.gameObject.SetActive(true);

			MainUIData.Instance().SetFlag(1024, 1);
			
			UtilTools.InitAnchors(mTopLeftObject, null, -1.0f, 1.0f, -1.0f, 1.0f);
			
			mTitle.gameObject.SetActive(false);

            SociatyBGMove.sTextureCanMove = true;

            mClose.gameObject.SetActive(true);

            SociatyUIData.Instance().SetFlag(SociatyUIData.mEnterHaveSociatyFlag, 0);
		}
		else
		{
			MainUIData.Instance().MainUIFlagInit();
			
			MessageSendManager.Instance().SendProto905(string.Empty, 1);
			
			mClose.gameObject.SetActive(false);
			
			mBGPanel.gameObject.SetActive(false);
			
			mTitle.gameObject.SetActive(false);
		}

		TouchManager.sTouchManager.HiddenBuildingFunction();

        // A start ID of 1 sends request 922 once; resetting it to -1 keeps later openings from
        // sending it again.
        if (SociatyUIData.Instance().mStartEnterID == 1)
        {
            MessageSendManager.Instance().SendProto922();
            SociatyUIData.Instance().mStartEnterID = -1;
        }
	}
	
	/// <summary>
	/// Hides the sub-panels and restores the building functions hidden in OnEnable. It also resets
	/// the have-guild panel's local position to zero for the next opening.
	/// </summary>
	void OnDisable()
	{
		CloseAllPanel();
		
		MainUIData.Instance().MainFlagClear();

        MainUIData.Instance().SetFlag(2048, 1);
		
		TouchManager.sTouchManager.ShowBuildingFunction();
		
		mHaveSociatyPanel.transform.localPosition = Vector3.zero;
	}
	
	/// <summary>
	/// Hides the eight sub-panels that can be opened and leaves the science, red-packet and
	/// background panels as they are.
	/// </summary>
	void CloseAllPanel()
	{
		mNotHaveSociatyPanel.gameObject.SetActive(false);
		
		mHaveSociatyPanel.gameObject.SetActive(false);
		
		mHeroCampPanel.gameObject.SetActive(false);
		
		mManagerPanel.gameObject.SetActive(false);

        mChangeInfoPanel.gameObject.SetActive(false);
		
		mSociatyInfoPanel.gameObject.SetActive(false);
		
		mHeroTrainPanel.gameObject.SetActive(false);

		mLogPanel.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Only the first set flag in this chain is handled in a frame. The others stay set and are
		// handled on later frames, in the order written here. Each branch clears its own flag, so
		// it runs once per request.
		if(SociatyUIData.Instance().CheckFlag(SociatyUIData.mInitHaveSociatyMessage))
		{
			// For a player without a guild, the have-guild init is skipped, but the flag is still
			// cleared below.
			if(HeroData.s_heroData.m_SociatyID.Length > 0)
			{
                SociatyBGMove.sTextureCanMove = false;

                mHaveSociatyPanel.gameObject.SetActive(true);

				mHaveSociatyPanel.Init(HaveSociatyUIData.Instance().mSociatyItem);

                mTitle.text = TextIndex.SOCIATY_DATING;

                mClose.gameObject.SetActive(false);

                mTitle.gameObject.SetActive(true);
			}

			SociatyUIData.Instance().ClearFlag(SociatyUIData.mInitHaveSociatyMessage);
		}
		else if(SociatyUIData.Instance().CheckFlag(SociatyUIData.mShowParticle))
		{
			mParticle.gameObject.SetActive(true);

			SociatyUIData.Instance().ClearFlag(SociatyUIData.mShowParticle);
		}
        else if(SociatyUIData.Instance().CheckFlag(SociatyUIData.mHideParticle))
        {
            mParticle.gameObject.SetActive(false);
            SociatyUIData.Instance().ClearFlag(SociatyUIData.mHideParticle);
        }
		else if(SociatyUIData.Instance().CheckFlag(SociatyUIData.mNoSociatyFlag))
		{
			// If the no-guild panel is already open, flag 8 is passed to NotSociatyUIData instead
			// of opening the panel again.
			if(!mNotHaveSociatyPanel.gameObject.activeSelf)
			{
				mNotHaveSociatyPanel.gameObject.SetActive(true);
			}
			else
			{
				NotSociatyUIData.Instance().SetFlag(8, 0);
			}
			SociatyUIData.Instance().ClearFlag(SociatyUIData.mNoSociatyFlag);
		}
        else if (SociatyUIData.Instance().CheckFlag(SociatyUIData.mChangeMessageFlag))
        {
            mChangeInfoPanel.gameObject.SetActive(true);
            SociatyUIData.Instance().ClearFlag(SociatyUIData.mChangeMessageFlag);
        }
		else if(SociatyUIData.Instance().CheckFlag(SociatyUIData.mJinruGuanLi))
		{	
			// Opens the manager panel in guild-management mode in place of the have-guild panel
			// and initialises it with the cached guild item.
			SociatyManagerUIData.Instance().mType = (int)SociatyManagerTypeConfig.SociatyManager;
			
			mManagerPanel.gameObject.SetActive(true);
			
			mHaveSociatyPanel.gameObject.SetActive(false);
			
			mManagerPanel.Init(HaveSociatyUIData.Instance().mSociatyItem);

            SociatyBGMove.sTextureCanMove = false;

			SociatyUIData.Instance().ClearFlag(SociatyUIData.mJinruGuanLi);
		}
		else if(SociatyUIData.Instance().CheckFlag(SociatyUIData.mJinruRenMian))
		{
			// When the manager panel is already open, only flag 16 is passed to
			// SociatyManagerUIData. Otherwise the panel opens in member mode, without the Init
			// call used for mJinruGuanLi.
			if(mManagerPanel.gameObject.activeSelf)
			{
				SociatyManagerUIData.Instance().SetFlag(16, 0);
			}
			else
			{
				SociatyManagerUIData.Instance().mType = (int)SociatyManagerTypeConfig.MemberManager;
				
				mManagerPanel.gameObject.SetActive(true);
				
				mHaveSociatyPanel.gameObject.SetActive(false);

                SociatyBGMove.sTextureCanMove = false;

			}
			SociatyUIData.Instance().ClearFlag(SociatyUIData.mJinruRenMian);
		}
		else if(SociatyUIData.Instance().CheckFlag(SociatyUIData.mJinruRiZhi))
		{
			mLogPanel.gameObject.SetActive(true);
			
			SociatyUIData.Instance().ClearFlag(SociatyUIData.mJinruRiZhi);
		}
		else if(SociatyUIData.Instance().CheckFlag(SociatyUIData.mJinruGongHuiInfo))
		{
			mSociatyInfoPanel.gameObject.SetActive(true);
			
			// The info shown comes from the guild picked in the no-guild list, not from the
			// player's own guild.
			mSociatyInfoPanel.Init(NotSociatyUIData.Instance().mSociatySelect.mServerMessage);
			
			SociatyUIData.Instance().ClearFlag(SociatyUIData.mJinruGongHuiInfo);
		}
		else if(SociatyUIData.Instance().CheckFlag(SociatyUIData.mCloseSociatyInfoPanel))
		{
			mSociatyInfoPanel.gameObject.SetActive(false);
			
			SociatyUIData.Instance().ClearFlag(SociatyUIData.mCloseSociatyInfoPanel);
		}
		else if(SociatyUIData.Instance().CheckFlag(SociatyUIData.mOpenAppointPanel))
		{
			SociatyUIData.Instance().ClearFlag(SociatyUIData.mOpenAppointPanel);
		}
		else if(SociatyUIData.Instance().CheckFlag(SociatyUIData.mOpenHeroCampPanel))
		{
			// When the hero camp is already open, flag 8 goes to its data object instead of
			// opening the panel again.
			if(mHeroCampPanel.gameObject.activeSelf)
			{
				SociatyHeroCampUIData.Instance().SetFlag(8, 0);
			}
			else
			{
				mHeroCampPanel.gameObject.SetActive(true);

                SociatyBGMove.sTextureCanMove = false;

                mTitle.text = TextIndex.SOCIATY_YINGDI;

                mClose.gameObject.SetActive(false);

                mTitle.gameObject.SetActive(true);
			}
			SociatyUIData.Instance().ClearFlag(SociatyUIData.mOpenHeroCampPanel);
		}
        else if (SociatyUIData.Instance().CheckFlag(SociatyUIData.mOpenHeroTrainPanel))
        {
            mHeroTrainPanel.gameObject.SetActive(true);
            SociatyBGMove.sTextureCanMove = false;
            mTitle.text = TextIndex.SOCIATY_YINGDI2;
            mClose.gameObject.SetActive(false);
            mTitle.gameObject.SetActive(true);
            SociatyUIData.Instance().ClearFlag(SociatyUIData.mOpenHeroTrainPanel);
        }
        else if (SociatyUIData.Instance().CheckFlag(SociatyUIData.mCloseAllPanel))
        {
            // Takes the same path as the exit button, so what gets closed still depends on
            // mCloseType.
            OnClickClose(null);
            SociatyUIData.Instance().ClearFlag(SociatyUIData.mCloseAllPanel);
        }
        else if (SociatyUIData.Instance().CheckFlag(SociatyUIData.mShowExitButtonFlag))
        {
            mClose.gameObject.SetActive(true);

            SociatyUIData.Instance().ClearFlag(SociatyUIData.mShowExitButtonFlag);
        }
        else if (SociatyUIData.Instance().CheckFlag(SociatyUIData.mHidenExitButtonFlag))
        {
            mClose.gameObject.SetActive(false);
            SociatyUIData.Instance().ClearFlag(SociatyUIData.mHidenExitButtonFlag);
        }
        else if (SociatyUIData.Instance().CheckFlag(SociatyUIData.mOpenSciencePanel))
        {
            mSciencePanel.gameObject.SetActive(true);
            SociatyBGMove.sTextureCanMove = false;
            mClose.gameObject.SetActive(false);
            SociatyUIData.Instance().ClearFlag(SociatyUIData.mOpenSciencePanel);
        }

        // This chain is separate from the one above, so a red-packet or member-change request is
        // handled in the same frame as one of the earlier flags. Red packets take precedence over
        // member changes.
        if (SociatyUIData.Instance().CheckFlag(SociatyUIData.mOpenRedPack))
        {
            SociatyUIData.Instance().ClearFlag(SociatyUIData.mOpenRedPack);
            mRedPackUI.gameObject.SetActive(true);
            SociatyBGMove.sTextureCanMove = false;
            mTitle.text = TextIndex.SOCIATY_HONGBAO;
            mClose.gameObject.SetActive(false);
            mTitle.gameObject.SetActive(true);
        }
        else if (SociatyUIData.Instance().CheckFlag(SociatyUIData.mInitMemberChange))
        {
            // SociatyUIData sets this flag after adding or removing a member. The have-guild panel
            // is re-initialised only while the player still has a guild.
            SociatyUIData.Instance().ClearFlag(SociatyUIData.mInitMemberChange);

            if (HeroData.s_heroData.m_SociatyID.Length > 0)
            {
                mHaveSociatyPanel.Init(HaveSociatyUIData.Instance().mSociatyItem);
            }
        }
	}
	
	/// <summary>
	/// obj is not read, so Update can call this with null.
	/// </summary>
	void OnClickClose(GameObject obj)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		
		switch(SociatyUIData.Instance().mCloseType)
		{
		// Closes the whole guild screen through UIManager and sets main-UI flag 2048.
		case SociatyClosePanelType.CloseAll:

                mHaveSociatyPanel.gameObject.transform.localPosition = Vector3.zero;
				
				CloseAllPanel();
				
				UIManager.Instance().CloseUI(GAMEUI.UI_SOCIATY);

                MainUIData.Instance().SetFlag(2048, 1);
	
			break;
		// Each sub-panel case resets mCloseType to CloseAll, so the next click or mCloseAllPanel
		// request closes the whole screen unless the close type is set again.
		case SociatyClosePanelType.CloseHeroCampPanel:
			
			SociatyUIData.Instance().mCloseType = SociatyClosePanelType.CloseAll;
			
			mHeroCampPanel.gameObject.SetActive(false);

            mClose.gameObject.SetActive(true);

            mTitle.gameObject.SetActive(false);

            SociatyBGMove.sTextureCanMove = true;
			
			break;
		case SociatyClosePanelType.CloseManagerPanel:
			
			SociatyUIData.Instance().mCloseType = SociatyClosePanelType.CloseAll;
			
			mManagerPanel.gameObject.SetActive(false);
			
			mHaveSociatyPanel.gameObject.SetActive(true);
			
			// Raising mInitHaveSociatyMessage makes the next Update re-initialise the have-guild
			// panel and show its title.
			SociatyUIData.Instance().SetFlag(SociatyUIData.mInitHaveSociatyMessage);
			
			break;
		case SociatyClosePanelType.CloseHeroSpeedPanel:
			
			SociatyUIData.Instance().mCloseType = SociatyClosePanelType.CloseAll;
			
			mHeroTrainPanel.gameObject.SetActive(false);

            mClose.gameObject.SetActive(true);

            mTitle.gameObject.SetActive(false);

            SociatyBGMove.sTextureCanMove = true;
			
			break;
		case SociatyClosePanelType.CloseHaveSociatyPanel:

                SociatyUIData.Instance().mCloseType = SociatyClosePanelType.CloseAll;

                mHaveSociatyPanel.gameObject.SetActive(false);

                mClose.gameObject.SetActive(true);

                mTitle.gameObject.SetActive(false);

                SociatyBGMove.sTextureCanMove = true;
			
			break;
        case SociatyClosePanelType.CloseSciencePanel:
            SociatyUIData.Instance().mCloseType = SociatyClosePanelType.CloseAll;
            mSciencePanel.gameObject.SetActive(false);
            mClose.gameObject.SetActive(true);
            SociatyBGMove.sTextureCanMove = true;
            break;
        case SociatyClosePanelType.CloseRedPackPanel:
                SociatyUIData.Instance().mCloseType = SociatyClosePanelType.CloseAll;
                mClose.gameObject.SetActive(true);
                mTitle.gameObject.SetActive(false);
                SociatyBGMove.sTextureCanMove = true;
            break;
		}
	}
}
