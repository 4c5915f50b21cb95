/*
 * Shows a prop exchange activity page. OnEnable subscribes to message 1334. Each response is
 * copied into the PropExchangeDatasManager singleton, one goods slot is shown per displayed goods
 * entry, and the SubPanelPage's PropExchangeItemManager is told to rebuild the exchange rows. The
 * title and date labels are filled last. Clicking a goods slot opens that goods' source view,
 * using a slot index taken from the slot's name.
 */
using UnityEngine;
using System;
using common;
using operate_active;

public class PropExchangeActivity : MonoBehaviour
{
    private GameObject mPanelPage;
    private GameObject mSubPanelPage;
    private GameObject mActivityContent;
    private GameObject mReceivePackage;
    private GameObject mTitleText;
    private GameObject mGoods;

    /// <summary>
    /// Baseline Y and clip-offset Y of the sub-panel, recorded in Start.
    /// </summary>
    private float PanelY;
    private float PanelOffsetY;

    void Start()
    {
        mPanelPage = transform.FindChild("PanelPage").gameObject;
        mSubPanelPage = mPanelPage.transform.FindChild("SubPanelPage").gameObject;
        mActivityContent = mPanelPage.transform.FindChild("ActivityTimeContent").gameObject;
        mTitleText = mPanelPage.transform.FindChild("TitleText").gameObject;
        mGoods = mPanelPage.transform.FindChild("Goods").gameObject;

        PanelY = mSubPanelPage.transform.localPosition.y;
        PanelOffsetY = mSubPanelPage.GetComponent<UIPanel>().clipOffset.y;

        // Expects the children of Goods to be named GoodsBg0 through GoodsBg(n-1).
        for (int i = 0; i < mGoods.transform.childCount; i++)
        {
            GameObject mGoodsBg = mGoods.transform.FindChild("GoodsBg" + i).gameObject;
            UIEventListener.Get(mGoodsBg).onClick = OnClickGoods;
        }
    }

    void OnClickGoods(GameObject obj)
    {
        // The index is the last character of the name, so "GoodsBg3" maps to ShowGoodsList[3].
        // This works only for one-digit suffixes, and the index must be within the current list.
        int Index = int.Parse(obj.name.Substring(obj.name.Length - 1));
        UIManager.Instance().ShowSourceUI(PropExchangeDatasManager.Instance().ShowGoodsList[Index].goodsId, 0);
    }

    void InitDatas()
    {
        mTitleText.GetComponent<UILabel>().text = PropExchangeDatasManager.Instance().TextDatas.title;
		// A startDate of 0 shows a fixed text; otherwise the label reads StartTime-EndTime.
		if (PropExchangeDatasManager.Instance().TextDatas.startDate==0)
		{
		    mActivityContent.GetComponent<UILabel>().text =TextIndex.ACTIVITYTIME_0_0;
		}
		else{
		     mActivityContent.GetComponent<UILabel>().text =PropExchangeDatasManager.Instance().StartTime+"-"+PropExchangeDatasManager.Instance().EndTime;
		}
    }

    void OnEnable()
    {
        ResetPosition();
        MessageHandle.instance().RegisterMessage(1334, OnMessage1334);
    }

    void OnDisable()
    {
        MessageHandle.instance().UnRegisterMessage(1334, OnMessage1334);
        // Disabling the row manager lets the next response re-enable it in OnMessage1334.
        PropExchangeItemManager mPackageCompanent = mSubPanelPage.GetComponent<PropExchangeItemManager>();
        if (mPackageCompanent != null)
        {
            mPackageCompanent.enabled = false;
        }
    }

    private void OnMessage1334(MessageObject Obj)
    {
        operate_active.C1334_OperateExchangeDetailRespMessage message = (operate_active.C1334_OperateExchangeDetailRespMessage)Obj.Obj;
        PropExchangeDatasManager.Instance().TextDatas = message.showItem;
        PropExchangeDatasManager.Instance().StartTime = ActivityManageData.Instance().GetLocalTime(message.showItem.startDate);
        PropExchangeDatasManager.Instance().EndTime = ActivityManageData.Instance().GetLocalTime(message.showItem.endDate);
        PropExchangeDatasManager.Instance().ShowGoodsList = message.showGoodsList;
        PropExchangeDatasManager.Instance().ExchangeGoodsList = message.operateExchangeList;

        // Every slot is hidden first, so slots beyond the new list's length stay hidden.
        for (int i = 0; i < mGoods.transform.childCount; i++)
        {
            Transform Goods = mGoods.transform.GetChild(i);
            Goods.gameObject.SetActive(false);
        }

        // Slot i shows ShowGoodsList[i]. An entry whose goods base is not found leaves its slot
        // hidden. The number label shows the goods base's countNumber, for example "X12".
        for (int i = 0; i < PropExchangeDatasManager.Instance().ShowGoodsList.Count; i++)
        {
            goods_base _base = DataManager.Instance().GetGoodsFromID(PropExchangeDatasManager.Instance().ShowGoodsList[i].goodsId);
            if (_base != null)
            {
                GameObject mGoodsBg = mGoods.transform.FindChild("GoodsBg" + i).gameObject;
                mGoodsBg.SetActive(true);
                UILabel mNumber = mGoodsBg.transform.FindChild("Number").GetComponent<UILabel>();
                mGoodsBg.GetComponent<UISprite>().spriteName = _base.imageId.ToString();
                mNumber.text = "X" + _base.countNumber.ToString();
            }
        }

        // SubPanelPage is activated before the manager is added or re-enabled, so the component's
        // lifecycle callbacks run.
        mSubPanelPage.SetActive(true);
        PropExchangeItemManager mPackageCompanent = mSubPanelPage.GetComponent<PropExchangeItemManager>();
        if (mPackageCompanent == null)
        {
            mPackageCompanent = mSubPanelPage.AddComponent<PropExchangeItemManager>();
        }
        else
        {
            mPackageCompanent.enabled = true;
        }

        // UpdateData runs in both cases, so the rows always come from the list just stored.
        mPackageCompanent.UpdateData();
        InitDatas();
        ResetPosition();

        ActivityListItem.UpdateCurrentPoint(message.showItem.activeItem);
    }

    void ResetPosition()
    {
        // Each row is assumed to be 110 units tall.
        int mLastIndex = 0;
        int mOffsetY = 110;
        bool IsNoEnough = false;

        if (mSubPanelPage != null)
        {
            for (int j = 0; j < PropExchangeDatasManager.Instance().ShowGoodsList.Count; j++)
            {
                //检查所有兑换项是否满足兑换物品
                for (int i = 0; i < PropExchangeDatasManager.Instance().ExchangeGoodsList.Count; i++)
                {
                    //检查每项兑换物品是否满足兑换物品数量
                    for (int k = 0; k < PropExchangeDatasManager.Instance().ExchangeGoodsList[i].condGoodsList.Count; k++)
                    {
                        if (PropExchangeDatasManager.Instance().ShowGoodsList[j].goodsId == PropExchangeDatasManager.Instance().ExchangeGoodsList[i].condGoodsList[k].goodsId)
                        {
                            goods_base mGoods = DataManager.Instance().GetGoodsFromID(PropExchangeDatasManager.Instance().ShowGoodsList[j].goodsId);
                            if (mGoods != null && mGoods.countNumber < PropExchangeDatasManager.Instance().ExchangeGoodsList[i].condGoodsList[k].num)
                            {
                                IsNoEnough = true;
                            }
                        }
                    }

                    if (!IsNoEnough)
                    {
                        mLastIndex = i;
                        IsNoEnough = false;
                    }
                }
            }
        }
    }
}
