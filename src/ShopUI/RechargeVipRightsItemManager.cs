/*
 * Drives a wrapping list of VIP privilege lines. InitGridItemGameObj sets the spacing, shows the
 * first InCount children and hides the rest. UpdateItem then passes each row's index to its
 * RechargeVipRightsItem, which looks up that line in the privilege table.
 */
using UnityEngine;
using charge;

public class RechargeVipRightsItemManager : UIWrapContent
{
	public void InitGridItemGameObj (int InCount)
	{
		// Row pitch in pixels; changing the row background height or spacing means changing this
		// value.
		itemSize = 33;//推荐列背景的宽度+间距

		for (int i = 0, imax = transform.childCount;i<imax;i++)
		{
			Transform childGameobject = transform.GetChild (i);
			if (i<InCount)
			{
				childGameobject.gameObject.SetActive (true);
			}
			else
			{
				childGameobject.gameObject.SetActive (false);
			}
		}


		// Passes the last valid index; for example, 5 items pass 4.
		Init (InCount - 1);
	}

	protected override void UpdateItem(Transform item, int index)
	{
		item.GetComponent<RechargeVipRightsItem>().SetInfo(index);
	}
}

public class RechargeVipRightsItem : MonoBehaviour 
{
	UILabel m_Text;
	void Init(){
		if(m_Text == null){
			m_Text = this.transform.GetComponent<UILabel>();
		}
	}	

	public void SetInfo (int index){
		Init ();
		// The shown level is the player's VIP level plus an offset, clamped to 1 through the
		// table's last index; for example, with level 9, offset 5 and 13 entries, it uses 12.
		int actualVipLv = Mathf.Clamp (RechargeUIData.Instance().vipLevel + RechargeUIData.Instance ().excursion, 1, DataManager.s_vip_config_base.Length - 1);
		vip_base base_item = DataManager.s_vip_config_base [actualVipLv];
		vip_config config_item = DataManager.s_vip_config [actualVipLv];
		vip_privilege privilege_item = DataManager.s_vip_config_privilege [actualVipLv] as vip_privilege;
		if (m_Text == null) {
			return;
		}

		// Indices past the level's privilege count hide the row.
		if (index < privilege_item.privilege.Length) {
			m_Text.text = privilege_item.privilege [index];
		} else {
			base.gameObject.SetActive (false);
		}
	}
}
