/*
 * Runs the limited-promotion activity panel and fills it from server message 1330 while the panel
 * is enabled. Each response is stored in the LimitPromotionDatasManager singleton. From the goods
 * list, the handler builds GoodsConfigList2 with still-buyable goods first and the rest after
 * them. It then starts or restarts the LimitPromotionItemManager on the package, writes the title
 * and date range, and scrolls the list. Child lookups and the scroll baseline are set in Start.
 */
using UnityEngine;
using System;

public class LimitPromotionActivity : MonoBehaviour
{
    static LimitPromotionActivity current;

    private GameObject mPanelPage;
    private GameObject mSubPanelPage;

    private GameObject mActivityContent;
    
    private GameObject mReceivePackage;

    private GameObject mTitleText;

    /// <summary>
    /// Scroll baseline captured in Start; ResetPosition restores it before each new offset.
    /// </summary>
    float PanelY;
    float PanelOffsetY;

    bool isUpdateOnMessage = true;
    void Start()
    {
        mPanelPage = transform.FindChild("PanelPage").gameObject;
        mSubPanelPage = mPanelPage.transform.FindChild("SubPanelPage").gameObject;
        mActivityContent = mPanelPage.transform.FindChild("ActivityContent").gameObject;
        mReceivePackage = mSubPanelPage.transform.FindChild("PromotionPackage").gameObject;
        mTitleText = mPanelPage.transform.FindChild("TitleText").gameObject;

        PanelY = mSubPanelPage.transform.localPosition.y;
        PanelOffsetY = mSubPanelPage.GetComponent<UIPanel>().clipOffset.y;

        current = this;
    }

    #region init

    private void InitDatas()
    {
        mTitleText.GetComponent<UILabel>().text = LimitPromotionDatasManager.Instance().TextDatas.title;
        // Shows the start and end times joined by "-"; both were converted with GetLocalTime when
        // the response was stored.
        mActivityContent.GetComponent<UILabel>().text = LimitPromotionDatasManager.Instance().StartTime + "-" + LimitPromotionDatasManager.Instance().EndTime;
    }

    void OnEnable()
    {
        MessageHandle.instance().RegisterMessage(1330, OnMessage1330);
    }

    void OnDisable()
    {
        MessageHandle.instance().UnRegisterMessage(1330, OnMessage1330);
        isUpdateOnMessage = true;
    }

    void OnMessage1330(MessageObject Obj)
    {
        operate_active.C1330_LimitPromoteInfoRespMessage qMsg = (operate_active.C1330_LimitPromoteInfoRespMessage)Obj.Obj;
        LimitPromotionDatasManager.Instance().TextDatas = qMsg.showItem;
        LimitPromotionDatasManager.Instance().StartTime = ActivityManageData.Instance().GetLocalTime(qMsg.showItem.startDate);
        LimitPromotionDatasManager.Instance().EndTime = ActivityManageData.Instance().GetLocalTime(qMsg.showItem.endDate);
        LimitPromotionDatasManager.Instance().AllBuyNum = qMsg.allBoughtNum;
        LimitPromotionDatasManager.Instance().BuyedGoodsInfoList = qMsg.boughtCommodityList;
        LimitPromotionDatasManager.Instance().GoodsConfigList = qMsg.commodityList;
        // GoodsConfigList2 is cleared on each response, so it is rebuilt rather than appended to.
        LimitPromotionDatasManager.Instance().GoodsConfigList2.Clear();


        // The first pass keeps only goods that can still be bought. g_num is the remaining server
        // quota and p_num the remaining per-role quota, both reduced by the first bought entry
        // with the same commodityId. For example, serverLimitNum 10, roleLimitNum 2 and 2 bought
        // give g_num 8 and p_num 0, so the item is skipped here. With serverLimitNum 0,
        // roleLimitNum 3 and 1 bought, p_num is 2 and the item is kept.
        foreach (operate_active.LimitPromoteCommodityItem item in LimitPromotionDatasManager.Instance().GoodsConfigList)//按条件显示商品
        {
            //品质数量需求：计算服务器和角色的限购剩余物品数量
            int g_num = item.serverLimitNum;
            int p_num = item.roleLimitNum;

            // A negative role limit becomes 0, which makes the item fail the p_num == 0 test
            // below, so it is listed only in the second pass.
            if (p_num < 0)
                p_num = 0;

            //拿到商品Id
            int id = item.commodityId;

            //遍历已购商品列表
            if (LimitPromotionDatasManager.Instance().BuyedGoodsInfoList.Count != 0)
            {
                // The break means only the first bought entry with a matching commodityId is
                // subtracted.
                for (int i = 0; i < LimitPromotionDatasManager.Instance().BuyedGoodsInfoList.Count;i++ )
                {
                    //是已购的商品
                    if(LimitPromotionDatasManager.Instance().BuyedGoodsInfoList[i].commodityId == id)
                    { 
                        //当前限购数量小于总限购数量(> 0 - 限制买)，则剩余购买数量 = 限购数量 - 已购数量
                        if (g_num > 0)
                            g_num = item.serverLimitNum - LimitPromotionDatasManager.Instance().BuyedGoodsInfoList[i].commodityNum;

                        //当前限购数量小于总限购数量(> 0 - 限制买)，则剩余购买数量 = 限购数量 - 已购数量
                        if (p_num > 0)
                          p_num = item.roleLimitNum - LimitPromotionDatasManager.Instance().BuyedGoodsInfoList[i].commodityNum;

                       break;
                    }
                }
            }

            // With no server limit, buying more than the role limit would make p_num negative;
            // clamping it to 0 makes the item count as sold out.
            if (item.serverLimitNum <= 0 && item.roleLimitNum > 0)
            {
                if (p_num < 0)
                    p_num = 0;
            }

            //只要有一个剩余数量等于0.那么就跳过该商品  
            if (p_num == 0 || (item.serverLimitNum != 0 && (g_num == 0 || (item.serverLimitNum - item.curServerBuyNum) == 0)))
                continue;

            LimitPromotionDatasManager.Instance().GoodsConfigList2.Add(item);
        }

        // The second pass appends every item not already present, so goods that are sold out for
        // this role follow the available ones, each group in server order.
        foreach (operate_active.LimitPromoteCommodityItem item in LimitPromotionDatasManager.Instance().GoodsConfigList)//加入非条件显示商品
        {
            if (!LimitPromotionDatasManager.Instance().GoodsConfigList2.Contains(item))
                LimitPromotionDatasManager.Instance().GoodsConfigList2.Add(item);
        }
        mReceivePackage.SetActive(true);

        // Adds the item manager on first use; otherwise it is disabled and re-enabled so its
        // enable callback runs again against the rebuilt list.
        LimitPromotionItemManager comType = mReceivePackage.GetComponent<LimitPromotionItemManager>();
        if (comType == null)
        {
            comType = mReceivePackage.AddComponent<LimitPromotionItemManager>();
        }
        else
        {
            comType.enabled = false;
            comType.enabled = true;
        }

        // Runs after the manager refresh, and reads the title and times stored above.
        InitDatas();
        ResetPosition();
        ActivityListItem.UpdateCurrentPoint(qMsg.showItem.activeItem);
    }

    /// <summary>
    /// Scrolls to the first item in GoodsConfigList (server order, not the filtered
    /// GoodsConfigList2) that has a bought entry and still has no server limit, or server or role
    /// quota different from the bought count. Rows are 100 units apart. For example, item 1 with 2
    /// bought of a server limit of 10 gives 10-2=8, so num is 1: y becomes PanelY+100 and
    /// clipOffset.y becomes PanelOffsetY-100, ending at -99.8 after the two 0.1 nudges. Items never
    /// bought are not chosen, and num stays 0 if nothing matches.
    /// </summary>
    void ResetPosition()
    {
        int num = 0;
        int itemPos = 100;
        bool IsFind = false;
        int itemIndex = 0;

        if (mSubPanelPage != null)
        {
            for (int i = 0; i < LimitPromotionDatasManager.Instance().GoodsConfigList.Count; ++i)//判断是否限购
            {
                for (int k = 0; k < LimitPromotionDatasManager.Instance().BuyedGoodsInfoList.Count; ++k)
                {
                    if (LimitPromotionDatasManager.Instance().GoodsConfigList[i].commodityId == LimitPromotionDatasManager.Instance().BuyedGoodsInfoList[k].commodityId)
                    {
                        if ((LimitPromotionDatasManager.Instance().GoodsConfigList[i].serverLimitNum == 0) || ((LimitPromotionDatasManager.Instance().GoodsConfigList[i].serverLimitNum - LimitPromotionDatasManager.Instance().BuyedGoodsInfoList[k].commodityNum) != 0) || ((LimitPromotionDatasManager.Instance().GoodsConfigList[i].roleLimitNum - LimitPromotionDatasManager.Instance().BuyedGoodsInfoList[k].commodityNum) != 0))
                        {
                            num = i;
                            IsFind = true;
                            break;
                        }
                    }
                }
                if (IsFind)
                    break;
            }

            mSubPanelPage.transform.localPosition = new Vector3(mSubPanelPage.transform.localPosition.x, PanelY, mSubPanelPage.transform.localPosition.z);
            mSubPanelPage.GetComponent<UIPanel>().clipOffset = new Vector2(mSubPanelPage.GetComponent<UIPanel>().clipOffset.x, PanelOffsetY);

            mSubPanelPage.transform.localPosition = new Vector3(mSubPanelPage.transform.localPosition.x, PanelY + num * itemPos, mSubPanelPage.transform.localPosition.z);
            mSubPanelPage.GetComponent<UIPanel>().clipOffset = new Vector2(mSubPanelPage.GetComponent<UIPanel>().clipOffset.x, PanelOffsetY - num * itemPos);

            mSubPanelPage.GetComponent<UIPanel>().clipOffset = new Vector2(mSubPanelPage.GetComponent<UIPanel>().clipOffset.x, PanelOffsetY - num * itemPos + 0.1f);
            mSubPanelPage.GetComponent<UIPanel>().clipOffset = new Vector2(mSubPanelPage.GetComponent<UIPanel>().clipOffset.x, mSubPanelPage.GetComponent<UIPanel>().clipOffset.y + 0.1f);
        }
    }
    #endregion init
}
