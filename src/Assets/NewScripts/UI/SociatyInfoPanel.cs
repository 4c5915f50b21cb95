/*
 * Shows one guild's details in a popup: name, member count, level, id, leader, notice and icon.
 * Init can run before Unity has called Awake, so it calls Awake itself to look up the labels
 * first. Clicking the Mark background plays a sound and hides the panel. OnEnable restarts the
 * scale tween each time the panel opens.
 */
using UnityEngine;
using guild;

#region 帮派信息窗口
/// <summary>
/// 帮派信息窗口
/// </summary>
public class SociatyInfoPanel : MonoBehaviour
{
	UILabel mSociatyName;       //帮派名称
	UILabel mMember;            //帮派成员
	UILabel mSociatyLevel;      //帮派等级
	UILabel mSociatyID;         //帮派id
	UILabel mSociatyLeaderName; //帮派帮主
	UILabel mSociatyNotice;     //帮派公告
	UISprite mSociatyIcon;      //帮派头像

	private GuildItem mInfo;
	
	TweenScale m_TweenScale;

	void Awake()
	{
		// mSociatyName doubles as the "already looked up" marker. When Init has already run Awake,
		// the engine's own call returns here, so Mark gets only one added click listener.
		if(mSociatyName != null)
		{
			return ;
		}
		mSociatyLevel      = gameObject.transform.FindChild("Top/Level").GetComponent<UILabel>();
		mSociatyID         = gameObject.transform.FindChild("Top/ID").GetComponent<UILabel>();
        mSociatyName       = gameObject.transform.FindChild("Top/SociatyName").GetComponent<UILabel>();
		mMember            = gameObject.transform.FindChild("Top/Members").GetComponent<UILabel>();
		mSociatyLeaderName = gameObject.transform.FindChild("Center/LeaderName").GetComponent<UILabel>();
		mSociatyNotice     = gameObject.transform.FindChild("Bottom/Info").GetComponent<UILabel>();
		GameObject mBG     = gameObject.transform.FindChild("Mark").gameObject;
		mBG.AddComponent<UIEventListener>().onClick = OnClickClose;
		mSociatyIcon       = gameObject.transform.FindChild("Top/Icon").GetComponent<UISprite>();

        m_TweenScale = transform.GetComponent<TweenScale>();
	}

	void OnDisable()
	{
	}

	void OnClickClose(GameObject obj)
	{
        AudioManager.Instance().PlayUIAudio("ButtonOK"); 
		gameObject.SetActive(false);
	}
	
	void OnEnable()
	{
        // Resetting the tween to its start makes the open animation replay each time the panel is
        // shown.
        if(m_TweenScale != null)
        {
            m_TweenScale.enabled = true;
            m_TweenScale.ResetToBeginning();
        }
	}


	public void Init(GuildItem info)
	{
		mInfo = info;

		if(mSociatyName == null)
		{
			Awake();
		}
		mSociatyName.text       = info.name;
		// A full guild shows plain numbers. Otherwise the current count is wrapped in an NGUI
		// color tag, so 12 of 20 shows as [EAA217]12[-]/20.
		mMember.text            = (info.currentMember == info.maxMember ? info.currentMember.ToString() : "[EAA217]"+ info.currentMember +"[-]") + "/" + info.maxMember;
		mSociatyLeaderName.text = info.masterName;
		mSociatyID.text         = TextIndex.SOCIATY_ID + info.gid;
		mSociatyLevel.text      = info.level.ToString();
		// The icon value is used as the index exactly as received, without the modulo that
		// SociatyItem.Init applies.
		mSociatyIcon.spriteName = SociatyDataManager.Instance().m_SociatyIconDatas[(short)info.icon];
		mSociatyNotice.text     = info.notice;
	}
}
#endregion
