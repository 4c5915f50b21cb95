/*
 * Fills one row of the activity push list from an OperateActivePushItem: name, icon sprite and a
 * start-to-end date line. The child widgets are looked up on the first Init and reused after that.
 */
using UnityEngine;

//活动推送界面的一条：活动名、图标、起止时间
public class ActiveSendItem : MonoBehaviour
{
	private UILabel mName;
	private UISprite mIcon;
	private UILabel mDate;

	public void Init(operate_active.OperateActivePushItem _Data)
	{
		// mName doubles as the cached marker, so the three lookups run only once per row.
		if (mName == null)
		{
			mName = transform.FindChild("Name").GetComponent<UILabel>();
			mIcon = transform.FindChild("Icon").GetComponent<UISprite>();
			mDate = transform.FindChild("Date").GetComponent<UILabel>();
		}
		mName.text = _Data.activeName;
		mIcon.spriteName = _Data.icon.ToString();
		mDate.text = ActivityManageData.Instance().GetLocalTime(_Data.startDate) + " - " + ActivityManageData.Instance().GetLocalTime(_Data.endDate);
	}
}
