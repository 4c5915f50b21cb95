/*
 * Shows a repayment reward's description, gold and VIP experience from a C1342 response. When the
 * button is pressed, it previews those two values in the shared reward popup and then sends the
 * 1343 request. Awake publishes the instance through the static field, and callers reach it there
 * to call SetInfo.
 */
using UnityEngine;

public class AcitivityPayBack : MonoBehaviour {
	public static AcitivityPayBack sAcitivityPayBack;
	UILabel mInfo;
	UILabel mVip;
	UILabel mMoney;
	operate_active.C1342_RepayDetailRespMessage mData;
	// Use this for initialization
	void Awake () {
		mInfo = transform.FindChild("Info").GetComponent<UILabel>();
		mVip = transform.FindChild("Vip").GetComponent<UILabel>();
		mMoney = transform.FindChild("Money").GetComponent<UILabel>();

		UIEventListener.Get(transform.FindChild("Button").gameObject).onClick = OnClickButton;
		sAcitivityPayBack = this;

    }
	
	public void SetInfo(operate_active.C1342_RepayDetailRespMessage data)
	{
		mInfo.text = data.desc;	
		mMoney.text = data.goldMoney.ToString();
		mVip.text = data.vipExp.ToString() + TextIndex.VIP_EXP;
		// Cached for OnClickButton, which reads the gold and VIP experience from it, so SetInfo
		// must run before the button is pressed.
		mData = data;
	}

    private void OnClickButton(GameObject obj) {
		System.Collections.Generic.List<common.AttriTypeValueItem> attris = new System.Collections.Generic.List<common.AttriTypeValueItem>();
        common.AttriTypeValueItem item = new common.AttriTypeValueItem();
		item.attriValue = mData.goldMoney;
		item.attriType = 4;
		attris.Add(item);
        item = new common.AttriTypeValueItem();
		item.attriValue = mData.vipExp;
		item.attriType = 99;
		attris.Add(item);
		GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(null,attris,null,true);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        MessageSendManager.Instance().Send1343Proto();
	}
}
