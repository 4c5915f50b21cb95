/*
 * Shows one recharge tier from a ChargeInfoItem and starts payment when it is clicked. Init finds
 * the child widgets, Refresh writes the price, name, recommend marker and description, and OnClick
 * calls Recharge for paid tiers. Recharge reads the name label that Refresh filled, so Refresh
 * must run first.
 */
using UnityEngine;
using charge;

public class RechargeScrollInfo
{
	public int id;
}

public class RechargeScroll: MonoBehaviour {
	public ChargeInfoItem m_info;
	public GameObject GoodsPrice; /* 当前需要花费的钱 */
	public GameObject GoodsName;  /* 该档次的名字 */
	public GameObject GoodsExplain;/* 额外赠送的道具 */
	public GameObject SurplusDate;/* 当天剩余的次数 */
	public GameObject GoodsIcon;   /* 该档次的图标 */
	public UILabel GoodsSendNum; //赠送数量，目前赠送唯一道具"钻石"数量
	public GameObject GoodsRecommend; //推荐背景
	public void Init(){
		// Lookup runs only while GoodsPrice is unset, so repeated calls are cheap; SurplusDate and
		// GoodsSendNum are not found here and stay as assigned in the inspector.
		if(GoodsPrice == null){
				GoodsPrice = this.transform.Find("GoodsPrice").gameObject;
			GoodsName = this.transform.Find("GoodsName").gameObject;
			GoodsExplain = this.transform.Find("GoodsExplain").gameObject;
				GoodsIcon = this.transform.Find("GoodsIcon").gameObject;
            GoodsRecommend = this.transform.Find("RecommendBg").gameObject;
		}
	}
	void OnClick(){
		// Tiers with a price of zero or less ignore clicks.
		if(m_info.price > 0)
		{
			Recharge();
			MessageSendManager.Instance().Send850Proto();
		}
	}		
	public void Refresh(){	
        // Only amounts of 10000 or more change the icon; below that the existing sprite is left
        // untouched.
        if (m_info.rechargeMoney >= 10000)
        {
            GoodsIcon.GetComponent<UISprite>().spriteName = "11006";
        }
 	    if (RechargeUIData.mType == RechargeUIData.RECHARGE_MONEY_TYPE.DIAMOND)
        {
            GoodsPrice.GetComponent<UILabel>().text = m_info.price + TextIndex.TOTALAWARDACTIVITY_68_0;
        }
        else if (RechargeUIData.mType == RechargeUIData.RECHARGE_MONEY_TYPE.DOLLAR)
        {
            // Prices are stored in hundredths in dollar mode, so 499 displays as 4.99.
            GoodsPrice.GetComponent<UILabel>().text = (m_info.price/100.00f)+ TextIndex.TOTALAWARDACTIVITY_68_3;
        }
        GoodsName.GetComponent<UILabel>().text = m_info.rechargeMoney + TextIndex.TOTALAWARDACTIVITY_69_0;
        if (m_info.recommend == 0)
        {
            GoodsRecommend.SetActive(false);
        }
        else
        {
            GoodsRecommend.SetActive(true);
        }
        GoodsExplain.GetComponent<UILabel>().text = m_info.desc;
	}
    public void Recharge()
    {
        // The platform Pay call reads these eleven values by position, so their order must not
        // change.
        string[] sArray = new string[11]{RechargeUIData.mOrdID, m_info.price.ToString(), RechargeUIData.signInfo, RechargeUIData.token, RechargeUIData.callbackurl, m_info.moneyId, ((int)RechargeUIData.mType).ToString(), RechargeUIData.orderUrl, RechargeUIData.channelUserId, GoodsName.GetComponent<UILabel>().text, HeroData.s_heroData.m_RoleName};
        PlatFormManager.s_MyPlatForm.Pay(sArray);
    }
}
