/*
 * Displays one entry of a rush-exchange shop: its cost, goods icon, quality frame, goods quantity
 * and used/maximum exchange count, and it sends an exchange request when its button is clicked.
 * Init fills every widget from a RushExchangeItem and can run before Unity's Awake, because it
 * calls Awake itself. UpdateCount refreshes only the count label and the button sprite. A click is
 * ignored once curTime equals maxTime. Otherwise the item records itself as the current shop item
 * on QuanMinQiangGouUIData, then sends the request with the activity id and exchangeId.
 */
using UnityEngine;

public class QuanMinShopItem : MonoBehaviour
{
    private UILabel mScroe;
    private UISprite mQuilaty;
    private UISprite mIcon;
    private UILabel mLabel;
    private UISprite mButtonBg;
    private operate_active.RushExchangeItem mData;

    /// <summary>
    /// Set once the child widgets have been looked up, so Awake does its lookups only once, whether
    /// Init or Unity calls it first.
    /// </summary>
    private bool mInit;

    private UILabel mNum;

	void Awake () 
    {
        if (mInit)
        {
            return;
        }
        mScroe = transform.FindChild("Name").GetComponent<UILabel>();
        mQuilaty = transform.FindChild("Quilty").GetComponent<UISprite>();
        mIcon = transform.FindChild("Icon").GetComponent<UISprite>();
        mLabel = transform.FindChild("Count").GetComponent<UILabel>();
        mButtonBg = transform.FindChild("Button").GetComponent<UISprite>();
        mNum = transform.FindChild("Num").GetComponent<UILabel>();
        
        UIEventListener.Get(mButtonBg.gameObject).onClick = this.OnClickButton;
        mInit = true;
	}
	
	void OnClickButton (GameObject obj) 
    {
        if (mData.curTime == mData.maxTime)
        {
            return;
        }
        QuanMinQiangGouUIData.Instance().mCurShopItem = this;
        MessageSendManager.Instance().Send1435Proto(QuanMinQiangGouUIData.Instance().mServerDatasAll.activeId, mData.exchangeId);
	}

    public void UpdateCount(operate_active.RushExchangeItem data)
    {
        mData = data;
        // With curTime 2 and maxTime 5, the label reads the DuiHuanCiShu text followed by 2/5. The
        // button turns gray only when the two values are equal.
        mLabel.text = TextIndex.DuiHuanCiShu + data.curTime.ToString() + "/" + data.maxTime.ToString();
        if (data.curTime == data.maxTime)
        {
            mButtonBg.spriteName = "GrayLeft";
        }
        else
        {
            mButtonBg.spriteName = "Campaign_Fight_Bg";
        }
    }

    public void Init(operate_active.RushExchangeItem data)
    {
        if (!mInit)
        {
            Awake();
        }
        mData = data;
        mScroe.text = TextIndex.BATTLEUI_3159_0 + data.consume.ToString();

        goods_base goodsbase = DataManager.Instance().GetGoodsFromID(data.goodsId);
        if (goodsbase != null)
        {
            mIcon.spriteName = goodsbase.imageId.ToString();
            // Soul and equipment-chip goods pass true when choosing their quality background, and
            // all other goods types pass false.
            if (goodsbase.goodsType == goods_type.goods_type_soul ||
                    goodsbase.goodsType == goods_type.goods_type_equipchip)
            {
                mQuilaty.spriteName = UtilTools.GetItemBGByQulity(goodsbase.qualityType, true);
            }
            else
            {
                mQuilaty.spriteName = UtilTools.GetItemBGByQulity(goodsbase.qualityType, false);
            }
        }

        mLabel.text = TextIndex.DuiHuanCiShu + data.curTime.ToString() + "/" + data.maxTime.ToString();
        if (data.curTime == data.maxTime)
        {
            mButtonBg.spriteName = "GrayLeft";
        }else
        {
            mButtonBg.spriteName = "Campaign_Fight_Bg";
        }
        mNum.text = data.goodsNum.ToString();
    }

}
