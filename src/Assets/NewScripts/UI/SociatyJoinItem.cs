/*
 * Represents one pending join request in the guild management list. Init shows the applicant's
 * name with an optional VIP tag, level, icon and apply time, and keeps the applicant id. Agree and
 * Refuse store this row in SociatyManagerUIData as the selected join item, then send proto 909
 * with the id and true or false.
 */
using UnityEngine;
using guild;

#region 玩家加入请求Item
/// <summary>
/// 玩家加入请求Item
/// </summary>
public class SociatyJoinItem : MonoBehaviour
{
	UILabel mName;
	UILabel mLevel;
	UISprite mIcon;
	UILabel mTime;
	
	public string mID;
	
	void Awake()
	{
		mTime       = transform.FindChild("Time").GetComponent<UILabel>();
		mName       = transform.FindChild("Name").GetComponent<UILabel>();
		mLevel      = transform.FindChild("Level").GetComponent<UILabel>();
		mIcon       = transform.FindChild("Icon").GetComponent<UISprite>();
		GameObject mGameObject      = transform.FindChild("Agree/ButtonBG").gameObject;
		mGameObject.AddComponent<UIEventListener>().onClick = OnClickAgree;
		GameObject mCancelGameObject      = transform.FindChild("Refuse/ButtonBG").gameObject;
		mCancelGameObject.AddComponent<UIEventListener>().onClick = OnClickRefuse;
	}
	/// <summary>
	/// 拒绝按钮
	/// </summary>
	void OnClickRefuse(GameObject obj)
	{
        AudioManager.Instance().PlayUIAudio("ButtonOK"); 
		// The row is recorded before the request goes out.
		SociatyManagerUIData.Instance().mSelectJoinItem = this;
		MessageSendManager.Instance().SendProto909(mID, false);
	}
	/// <summary>
	/// 同意按钮
	/// </summary>
	void OnClickAgree(GameObject obj)	
	{
        AudioManager.Instance().PlayUIAudio("ButtonOK"); 
		SociatyManagerUIData.Instance().mSelectJoinItem = this;
		MessageSendManager.Instance().SendProto909(mID, true);
	}
	
	public void Init(GuildApplyItem item)
	{
		mID = item.id;
		// A VIP level of 0 closes the gray tag. Any other level appends " [EAA217]V" plus the
		// number, for example "[A7C2C2]Name [EAA217]V5".
		mName.text   = "[A7C2C2]" + item.name + (item.vipLevel == 0 ? "[-]" : " [EAA217]V"+ item.vipLevel);
		mLevel.text  = TextIndex.SOCIATYINFOPANEL_66_0 + item.level;
		// The sprite name is just the numeric icon value as text.
		mIcon.spriteName = item.icon +"";
		mTime.text        = item.applyDate + TextIndex.BEFORE;
	}
}
#endregion
