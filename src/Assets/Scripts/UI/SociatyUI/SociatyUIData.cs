/*
 * Holds the guild screen's shared state in a lazily created singleton. This state includes bit
 * flags that other code sets and SociatyUI.Update polls and clears, the close type read by the
 * exit button, and an event that hands the loaded background texture to subscribers.
 * SetMessagePanel applies a server result to HeroData and to the member lists cached in
 * HaveSociatyUIData. It then raises flags so open panels refresh, and shows a pop-up message.
 * LoadTexture starts the background load, and NotifyTextureLoaded delivers the result.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class SociatyUIData : Flagable {

    /// <summary>
    /// Each flag is a distinct power of two, so flags can be held together in one value and tested
    /// or cleared one at a time.
    /// </summary>
    public const int mInitHaveSociatyMessage = 1;
    public const int mNoSociatyFlag = 4;
    public const int mChangeMessageFlag = 16;
    public const int mHidenExitButtonFlag = 32;
    public const int mJinruGuanLi = 128;
    public const int mJinruRiZhi = 256;
    public const int mJinruGongHuiInfo = 512;
    public const int mCloseSociatyInfoPanel = 1024;
    public const int mShowExitButtonFlag = 2048;
    public const int mCloseAllPanel = 4096;
    public const int mOpenHeroCampPanel = 8192;
    public const int mOpenAppointPanel = 16384;
    public const int mOpenHeroTrainPanel = 32768;
    public const int mJinruRenMian = 65536;
    public const int mOpenSciencePanel = 131072;
    public const int mInitMemberChange = 262144;
    public const int mOpenRedPack = 524288;
    public const int mEnterHaveSociatyFlag = 1048576;
    public const int mShowParticle = 2097152;
    public const int mHideParticle = 4194304;

    private static SociatyUIData _instance;

    public SociatyClosePanelType mCloseType;

    public delegate void OnTexutureLoaded(Texture _T);
    private OnTexutureLoaded lf;
    /// <summary>
    /// Adding and removing handlers lock on this instance, so subscriptions from different threads
    /// do not overwrite each other.
    /// </summary>
    public event OnTexutureLoaded s_TextureEvent
    {
        add { lock (this) { lf += value; } }
        remove { lock (this) { lf -= value; } }
    }

	public string mTilte = string.Empty;
    public List<int> mRedPoint = new List<int>();

    /// <summary>
    /// SociatyUI.OnEnable reads this: a value of 1 sends request 922 once, and the field is then
    /// reset to -1.
    /// </summary>
    public int mStartEnterID = -1; 
	
	/// <summary>
	/// Creates the single instance on the first call; later calls return the same object.
	/// </summary>
	public static SociatyUIData Instance()
	{
		if(_instance == null)
		{
			_instance = new SociatyUIData();
			
			if(_instance == null)
			{
				Debug.LogError("Failed to create the instance of " + typeof(SociatyUIData) + " as singleton!"); 
			}
		}
		return _instance;
	}

	/// <summary>
	/// Types not matched below do nothing. obj is read only for AddMemberSuccess, where it must be
	/// a guild.GuildMemberItem.
	/// </summary>
	public void SetMessagePanel(SociatyMessageType type, object obj = null)
	{
		if(type == SociatyMessageType.RemoveSociatySucess)
		{
            // Clearing the guild ID makes SociatyUI treat the player as having no guild the next
            // time it opens.
            HeroData.s_heroData.m_SociatyID = string.Empty;
            HeroData.s_heroData.m_SociatyStep = 0;
            UIManager.Instance().CloseUI(GAMEUI.UI_SOCIATY);
            PopMsgData.Instance().ShowPopMsg(TextIndex.SOCIATYUIDATA_53_0, Color.red, 2);
		}
		else if(type == SociatyMessageType.LeaderChangeSuccess)
		{
			// The selected member's duty becomes 2, and the local player's own list entry becomes
			// duty 1, matching the step set on HeroData.
			SociatyManagerUIData.Instance().mSelectManagerItem.mData.duty = 2;
			
			HeroData.s_heroData.m_SociatyStep = 1;
			
			List<guild.GuildMemberItem> memberList = HaveSociatyUIData.Instance().mServerMembersList;
			
			for(int i = 0; i < memberList.Count; i ++)
			{
				if(memberList[i].roleId == HeroData.s_heroData.m_RoleID)
				{
					HaveSociatyUIData.Instance().mServerMembersList[i].duty = 1;
					
					break;
				}
			}

            PopMsgData.Instance().ShowPopMsg(TextIndex.SOCIATYUIDATA_56_0, Color.green, 2);
			
			SociatyManagerUIData.Instance().SetFlag(16, 0);
		}
		else if(type == SociatyMessageType.RemoveMemberSuccess)
		{
			// The member count drops by one even when no member is selected and the list is left
			// unchanged.
			HaveSociatyUIData.Instance().mSociatyItem.currentMember -= 1;
			
			SociatyManagerItem item = SociatyManagerUIData.Instance().mSelectManagerItem;
			
			if(item != null)
			{
				List<guild.GuildMemberItem> memberList = HaveSociatyUIData.Instance().mServerMembersList;
				
				for(int i = 0; i < memberList.Count; i ++)
				{
					if(memberList[i].roleId == item.mData.roleId)
					{
						HaveSociatyUIData.Instance().mServerMembersList.RemoveAt(i);
						
						break;
					}
				}
			}
			
			SociatyManagerUIData.Instance().SetFlag(16, 0);
			
			SociatyUIData.Instance().SetFlag(SociatyUIData.mInitMemberChange);

            PopMsgData.Instance().ShowPopMsg(TextIndex.SOCIATYUIDATA_61_0, Color.green, 2);
		}
		else if(type == SociatyMessageType.AddMemberSuccess)
		{
			guild.GuildMemberItem member = (guild.GuildMemberItem)obj;
			
			// If a member with the same role ID is already listed, the call returns without
			// changing the count or showing a message.
			foreach(guild.GuildMemberItem item in HaveSociatyUIData.Instance().mServerMembersList)
			{
				if(member.roleId == item.roleId)
				{
					return;
				}
			}
			
			HaveSociatyUIData.Instance().mSociatyItem.currentMember += 1;
			
			HaveSociatyUIData.Instance().mServerMembersList.Add((guild.GuildMemberItem)obj);
			
			// Only the first pending application with the same role ID is removed.
			for(int i = 0; i < SociatyManagerUI.sApplyList.Count; i ++)
			{
				if(SociatyManagerUI.sApplyList[i].roleId == member.roleId)
				{
					SociatyManagerUI.sApplyList.RemoveAt(i);
					
					break;
				}
			}
			
			SociatyManagerUIData.Instance().SetFlag(16, 0);
			
			SociatyUIData.Instance().SetFlag(SociatyUIData.mInitMemberChange);

			PopMsgData.Instance().ShowPopMsg(TextIndex.SOCIATYUIDATA_73_0, Color.green, 2);
		}
		else if(type == SociatyMessageType.MemberStepSuccess)
		{
			SociatyManagerItem item = SociatyManagerUIData.Instance().mSelectManagerItem;
			
			List<guild.GuildMemberItem> memberList = HaveSociatyUIData.Instance().mServerMembersList;
			
			// Toggles the selected member's entry: duty 0 becomes 1 with worship allowed, and any
			// other duty, such as 1 or 2, becomes 0 with worship denied.
			for(int i = 0; i < memberList.Count; i ++)
			{
				if(memberList[i].roleId == item.mData.roleId)
				{
					if(memberList[i].duty == 0)
					{
						HaveSociatyUIData.Instance().mServerMembersList[i].duty = 1;

                        HaveSociatyUIData.Instance().mServerMembersList[i].canWorship = true;
					}
					else
					{
						HaveSociatyUIData.Instance().mServerMembersList[i].duty = 0;

                        HaveSociatyUIData.Instance().mServerMembersList[i].canWorship = false;
					}

					break;
				}
			}
			
			SociatyManagerUIData.Instance().SetFlag(16, 0);

            PopMsgData.Instance().ShowPopMsg(TextIndex.SOCIATYUIDATA_77_0, Color.green, 2);
		}
		else if(type == SociatyMessageType.CreateSociatySuccess)
		{
            PopMsgData.Instance().ShowPopMsg(TextIndex.SOCIATYUIDATA_81_0, Color.green, 2);

			// GUIDE
			if (GuideManager.sGuideMark.GetStep(22, false) == 0)
			{
				// The guide opens only while step 22 reports 0.
				GuideManager.SetGuideOpen(GuideType.Guide_NewGuide23);
			}

		}
		else if(type == SociatyMessageType.RefuseMemberSuccess)
		{
			MessageSendManager.Instance().SendProto908();
		}
        else if (type == SociatyMessageType.DismissSociatySuccess)
        {
            HeroData.s_heroData.m_SociatyID = string.Empty;
            HeroData.s_heroData.m_SociatyStep = 0;
            UIManager.Instance().CloseUI(GAMEUI.UI_SOCIATY);
            PopMsgData.Instance().ShowPopMsg(TextIndex.SOCIATYUIDATA_83_0, Color.red, 2);
        }
	}

    public void LoadTexture()
    {
        ResManager.Instance().LoadSociatyBGTexture("Splash/SociatyBG");
    }

    /// <summary>
    /// Calls every subscriber with the loaded texture; with no subscribers, the call does nothing.
    /// </summary>
    public void NotifyTextureLoaded(Texture _T)
    {
        if (lf != null)
        {
            lf(_T);
        }
    }

    /// <summary>
    /// Removes itself from clickEvent, so one subscription handles a single click.
    /// </summary>
    private void HandleMessage(int id)
    {
        ConfirmationUI.sConfirmationUI.clickEvent -= HandleMessage;
    }
}
