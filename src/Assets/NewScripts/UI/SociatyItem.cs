/*
 * Represents one guild row in the list shown to a player who has no guild. Init copies a GuildItem
 * into the row: its name line, required level colored against the hero's level, and an icon. It
 * also sets the apply button to either the apply or the cancel look, depending on the item's
 * applied flag. All three click handlers make this row the single selection in NotSociatyUIData.
 * The apply button sends proto 926 or 906 depending on the applied flag, and the info button sets
 * flag 512 in SociatyUIData. SetApply and SetCancelApply flip the button look and the applied flag
 * once a response arrives.
 */
using UnityEngine;
using guild;

#region 帮派列表Item
/// <summary>
/// 帮派列表Item
/// </summary>
public class SociatyItem : MonoBehaviour
{
	public UILabel mSociatyName;
	public UILabel mNeedLevel;
	public UISprite  mIcon;
	public GameObject mBG;
	public UISprite  mSelect;
	public UISprite  mButtonBG;

	public GameObject mButtonApply;
	public GameObject mButtonInfo;
	UISprite mButtonAddBG;
	UILabel  mButtonLabel;
	
	public GuildItem mServerMessage;

	/// <summary>
	/// Each listener is added here once per object. The public fields are overwritten by lookups
	/// along fixed child paths, so the prefab must keep those names.
	/// </summary>
	void Awake()
	{
		mSociatyName = gameObject.transform.FindChild("SociatyName").gameObject.GetComponent<UILabel>();
		mNeedLevel   = gameObject.transform.FindChild("NeedLevel").gameObject.GetComponent<UILabel>();
		mIcon        = gameObject.transform.FindChild("Icon").gameObject.GetComponent<UISprite>();
		mButtonApply = gameObject.transform.FindChild("ButtonAdd/ButtonBG").gameObject;
		mButtonApply.AddComponent<UIEventListener>().onClick =  OnClickApplySociaty;
		mButtonBG = mButtonApply.GetComponent<UISprite>();
		mSelect      = gameObject.transform.FindChild("Select").GetComponent<UISprite>();
		mButtonInfo  = gameObject.transform.FindChild("ButtonCheck/ButtonBG").gameObject;
		mButtonInfo.AddComponent<UIEventListener>().onClick = OnClickCheckInfo;
		mButtonAddBG = gameObject.transform.FindChild("ButtonAdd/Icon").gameObject.GetComponent<UISprite>();
		mButtonLabel = gameObject.transform.FindChild("ButtonAdd/Label").gameObject.GetComponent<UILabel>();
		
		mBG = gameObject.transform.FindChild("BG").gameObject;
		mBG.AddComponent<UIEventListener>().onClick = OnClickSelect;
	}
	//需求等级颜色
	public static Color SociatyItemRedTop = new Color(0.9f,0.34f,0.13f,1.0f);
	public static Color SociatyItemRedBottom = new Color(0.745f,0.24f,0.14f,1.0f);
	public static Color SociatyItemWhiteBottom = new Color(0.76f,0.76f,0.76f,1.0f);
	public static Color SociatyItemGreenTop = new Color(0.54f,0.788f,0.254f);
	public static Color SociatyItemGreenBottom = new Color(0.450f,0.700f,0.219f);
	/// <summary>
	/// 设置帮派需求等级和字体颜色
	/// </summary>
	void SetNeedLevel(bool check)
	{
		mNeedLevel.text = mServerMessage.levelLimit.ToString();
		// Green means the hero's level meets the limit (limit <= level), and red means it does
		// not.
		if(mServerMessage.levelLimit <= HeroData.s_heroData.m_Level)
		{
			mNeedLevel.gradientTop = SociatyItemGreenTop;
			mNeedLevel.gradientBottom = SociatyItemGreenBottom;
		}else{
			mNeedLevel.gradientTop    = SociatyItemRedTop;
			mNeedLevel.gradientBottom = SociatyItemRedBottom;
		}
	}
	/// <summary>
	/// 设置为申请状态
	/// </summary>
	public void SetApply()
	{
		// SetApply changes nothing unless the guild is checkable.
		if(mServerMessage.checkable)
		{
			mButtonLabel.text = TextIndex.BUILDINGMETHOD_344_3;
			mButtonLabel.gradientTop = SociatyItemRedTop;
			mButtonLabel.gradientBottom = SociatyItemRedBottom;
			mButtonAddBG.spriteName = "JuJue";
			mServerMessage.applied = true;
		}
	}
	/// <summary>
	/// 设置为取消申请状态
	/// </summary>
	public void SetCancelApply()
	{
		// Both branches reset the button to the ShenQing sprite and clear applied. They differ
		// only in the label text, which depends on checkable.
		if(mServerMessage.checkable)
		{
			mButtonLabel.text = TextIndex.SOCIATYINFOPANEL_81_0;
			mButtonAddBG.spriteName = "ShenQing";
			mButtonLabel.gradientTop = Color.white;
			mButtonLabel.gradientBottom = SociatyItemWhiteBottom;
			mServerMessage.applied = false;
		}else{
			mButtonLabel.text = TextIndex.SOCIATYINFOPANEL_84_0;
			mButtonAddBG.spriteName = "ShenQing";
			mButtonLabel.gradientTop = Color.white;
			mButtonLabel.gradientBottom = SociatyItemWhiteBottom;
			mServerMessage.applied = false;
		}
	}

	public void Init(GuildItem item)
	{
		mServerMessage      = item;
		// Builds one tagged line, for example "[A7C2C2]Name[-][EAA217]   Lv.3[-][A7C2C2]  (
		// [00FF00]8[-]/20 )[-]". The current count is tinted green unless the guild is full.
		mSociatyName.text   = "[A7C2C2]" + mServerMessage.name +"[-]" + "[EAA217]   Lv." + item.level +"[-]"+ "[A7C2C2]  ( "+   
			(mServerMessage.currentMember == mServerMessage.maxMember ? mServerMessage.currentMember.ToString() : "[00FF00]"+mServerMessage.currentMember +"[-]")
				+"/"+ mServerMessage.maxMember +" )[-]";
		SetNeedLevel(mServerMessage.checkable);
		// An icon value above the table's Count is reduced modulo Count, so 13 with 10 icons
		// becomes 3. The item's own icon field is overwritten with the result.
		if(item.icon > SociatyDataManager.Instance().m_SociatyIconDatas.Count)
		{
			item.icon =(short) (item.icon % SociatyDataManager.Instance().m_SociatyIconDatas.Count);
		}
		mIcon.spriteName    = SociatyDataManager.Instance().m_SociatyIconDatas[(short)item.icon];
		// Same two looks as SetApply and SetCancelApply, but chosen from the stored applied flag,
		// with no checkable test for the applied case.
		if(mServerMessage.applied)
		{
			mButtonLabel.text = TextIndex.BUILDINGMETHOD_344_3;
			mButtonLabel.gradientTop = SociatyItemRedTop;
			mButtonLabel.gradientBottom = SociatyItemRedBottom;
			mButtonAddBG.spriteName = "JuJue";
		}else{
			mButtonAddBG.spriteName = "ShenQing";
			mButtonLabel.gradientTop = Color.white;
			mButtonLabel.gradientBottom = SociatyItemWhiteBottom;
			if(mServerMessage.checkable)
			{
				mButtonLabel.text = TextIndex.SOCIATYINFOPANEL_81_0;
			}else{
				mButtonLabel.text = TextIndex.SOCIATYINFOPANEL_84_0;
			}
		}
		// A freshly filled row always starts unselected.
		mSelect.gameObject.SetActive(false);
	}

	public void ClearSelect()
	{
		mSelect.gameObject.SetActive(false);
	}

	void OnClickSelect(GameObject obj)
	{
		// The previously selected row, if any, is cleared first, so at most one row shows its
		// Select sprite.
		if(NotSociatyUIData.Instance().mSociatySelect != null)
		{
			NotSociatyUIData.Instance().mSociatySelect.ClearSelect();
		}
		NotSociatyUIData.Instance().mSociatySelect = this;
		mSelect.gameObject.SetActive(true);
	}

	void OnClickApplySociaty(GameObject obj)
	{
        AudioManager.Instance().PlayUIAudio("ButtonOK"); 
		if(NotSociatyUIData.Instance().mSociatySelect != null)
		{
			NotSociatyUIData.Instance().mSociatySelect.ClearSelect();
		}
		NotSociatyUIData.Instance().mSociatySelect = this;
		mSelect.gameObject.SetActive(true);
		// An applied guild sends proto 926 with its gid; otherwise proto 906 is sent. The applied
		// flag itself is changed only through SetApply or SetCancelApply.
		if(mServerMessage.applied)
		{
			MessageSendManager.Instance().SendProto926(mServerMessage.gid);
		}else{
			MessageSendManager.Instance().SendProto906(mServerMessage.gid);
		}
	}

	void OnClickCheckInfo(GameObject obj)
	{
        AudioManager.Instance().PlayUIAudio("ButtonOK"); 
		if(NotSociatyUIData.Instance().mSociatySelect != null)
		{
			NotSociatyUIData.Instance().mSociatySelect.ClearSelect();
		}
		NotSociatyUIData.Instance().mSociatySelect = this;
		mSelect.gameObject.SetActive(true);
		// The row is stored as the selection before flag 512 is set in SociatyUIData.
		SociatyUIData.Instance().SetFlag(512,0);
	}
}
#endregion
