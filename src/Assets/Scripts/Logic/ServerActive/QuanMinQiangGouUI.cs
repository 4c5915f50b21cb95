/*
 * Drives a panel with a left list of batches, a right list of time slots (groups) for the selected
 * batch, a goods and bet summary, and a pooled shop list. QuanMinQiangGouUIData is a lazily
 * created singleton that holds the server responses, the current left, right and shop rows, and
 * the pooled row lists, and every component here reads and writes it. The network handlers
 * registered in OnEnable only store response data and set flags. QuanMinQiangGouUI.Update checks
 * each flag every frame, rebuilds the matching part of the panel and clears the flag. Selecting a
 * left row sends a 1432 request, and its reply sets flag 1, so Update rebuilds the right list
 * through InitRightPanel and then the summary through InitInfo.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

/// <summary>
/// 全民抢购-服务器时间
/// </summary>
public class QuanMinRightItem : MonoBehaviour
{
    UILabel mTime;
    UILabel mType;
    UISprite mBG;
    /// <summary>
    /// Group record this row was last initialized with; InitInfo, OnClickTouzhu and OnMessage1433
    /// read or patch its bet counts while this row is current.
    /// </summary>
    public operate_active.RushGroupItem mData;
    /// <summary>
    /// Guards Awake so the child lookups and the click binding run once.
    /// </summary>
    bool mInitOver = false;
    /// <summary>
    /// State set by Init: 0 when in progress with status 0, 1 when ended or in progress with a
    /// non-zero status, 2 when not yet started. It stays -1 until Init runs, and InitInfo and
    /// Update choose the countdown text from it.
    /// </summary>
    public int mOpenType = -1;

    void Awake()
    {
        if (mInitOver)
            return;

        mBG = gameObject.transform.FindChild("Sprite").GetComponent<UISprite>();

        mTime = gameObject.transform.FindChild("Name").GetComponent<UILabel>();

        mType = gameObject.transform.FindChild("Type").GetComponent<UILabel>();

        // The click is bound to the same Sprite child whose sprite name Select and UnSelect swap.
        UIEventListener.Get(gameObject.transform.FindChild("Sprite").gameObject).onClick = OnClickSelect;

        mInitOver = true;
    }

    void OnClickSelect(GameObject obj)
    {
        Select();

        // Flag 16 makes QuanMinQiangGouUI.Update call InitInfo on the next frame, so the summary
        // switches to this row's group.
        QuanMinQiangGouUIData.Instance().SetFlag(16, 0);
    }

    public void Select()
    {
        // Only one row is highlighted at a time: the previous current row is reset before this one
        // takes its place in the shared singleton.
        if (QuanMinQiangGouUIData.Instance().mCurRightItem != null)
            QuanMinQiangGouUIData.Instance().mCurRightItem.UnSelect();

        QuanMinQiangGouUIData.Instance().mCurRightItem = this;

        mBG.spriteName = "Task_Btn_Select";
    }

    public void UnSelect()
    {
        mBG.spriteName = "Button_JL";
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="data"></param>
    public void Init(operate_active.RushGroupItem data)
    {
        mData = data;

        // Start and end add m_TimeOffset to their millisecond values and count from 1970 with no
        // time-zone conversion. The current time is server time plus the same offset, so all three
        // values are compared in one frame.
        DateTime startTime = QuanMinQiangGouUIData.Instance().GetLocalTime2((long)data.startDate + GameManager.Instance().m_TimeOffset);
        DateTime endTime = QuanMinQiangGouUIData.Instance().GetLocalTime2(data.endDate + GameManager.Instance().m_TimeOffset);
        long curTime = GameManager.Instance().GetServerTime();
        DateTime curTime2 = UtilTools.s_BaseTime.AddMilliseconds((double)(curTime + GameManager.Instance().m_TimeOffset));

        TimeSpan mNowTime = endTime.Subtract(curTime2);
        TimeSpan mStartTime = startTime.Subtract(curTime2);
        // Example: a start one hour ago and an end two hours ahead give a negative start span and
        // a positive end span, so the row is in progress. Such a row assigns itself as
        // mCurRightItem here, so when several rows are in progress, the last one initialized
        // becomes current.
        if (mStartTime.TotalDays < 0 && mNowTime.TotalDays > 0)
        {
            mType.text = TextIndex.ZhengZaiJinXing;
            QuanMinQiangGouUIData.Instance().mCurRightItem = this;
            // A status of 0 keeps the row open and highlighted; any other status labels it as
            // ended even though its time window is still running.
            if (data.status == 0)
            {
                mOpenType = 0;
                mBG.spriteName = "Task_Btn_Select";
            }
            else
            {
                mType.text = TextIndex.YiJieShu;
                mOpenType = 1;
            }
        }
        else
        {
            mBG.spriteName = "Button_JL";
            // Outside the window, a passed end time means ended (type 1); otherwise the start is
            // still ahead (type 2).
            if (mNowTime.TotalDays < 0)
            {
                mType.text = TextIndex.YiJieShu;
                mOpenType = 1;
            }
            else
            {
                mType.text = TextIndex.JiJiangKaiShi;
                mOpenType = 2;
            }
        }
        // A zero minute prints as ":00", so a slot from 9:30 to 10:00 reads "9:30--10:00"; the
        // hour is not padded.
        string m = startTime.Minute != 0 ? ":" + startTime.Minute.ToString() : ":00";
        string n = endTime.Minute != 0 ? ":" + endTime.Minute.ToString() : ":00";
        mTime.text = startTime.Hour + m + "--" + endTime.Hour + n;
    }
}

/// <summary>
/// 全民抢购-服务器时间
/// </summary>
public class QuanMinLeftItem : MonoBehaviour
{
    GameObject mSelect;
    UILabel mName; 
    /// <summary>
    /// Batch shown by this row; its batchId is sent with the 1432 request and matched by
    /// RepositionOver to place the scrollbar.
    /// </summary>
    public operate_active.RushBatchItem mData;
    /// <summary>
    /// Lets Init call Awake itself when Awake has not run yet, as with a component added to an
    /// inactive object, so the child lookups exist before Init uses them.
    /// </summary>
    bool mInitOver = false; 
    void Awake()
    {
        if (mInitOver)
            return;

        mSelect = gameObject.transform.FindChild("Select").gameObject;

        mName = gameObject.transform.FindChild("Name").GetComponent<UILabel>(); 

        UIEventListener.Get(gameObject.transform.FindChild("Box").gameObject).onClick = OnClickSelect;

        mInitOver = true;
    }

    public void Select()
    {
        // Only one left row is marked at a time: the previous current row hides its Select child
        // before this row takes its place.
        if (QuanMinQiangGouUIData.Instance().mCurLeftItem != null)
        {
            QuanMinQiangGouUIData.Instance().mCurLeftItem.UnSelect();
        }

        QuanMinQiangGouUIData.Instance().mCurLeftItem = this;
         
        mSelect.gameObject.SetActive(true);
    }

    public void UnSelect()
    {
        mSelect.gameObject.SetActive(false);
    }

    void OnClickSelect(GameObject obj)
    {
        Select();

        // Requests the detail of the clicked batch. OnMessage1432 stores the reply and sets flag
        // 1, which rebuilds the right list.
        MessageSendManager.Instance().Send1432Proto(QuanMinQiangGouUIData.Instance().mServerDatasAll.activeId, mData.batchId);
    }

    public void Init(operate_active.RushBatchItem data)
    {
        if (!mInitOver)
            Awake();

        mData = data;

        mName.text = data.batchName;
        // Each row starts unmarked; only the row whose batchId matches the batch named in the list
        // response requests its detail and becomes selected.
        mSelect.gameObject.SetActive(false);
        if (mData.batchId == QuanMinQiangGouUIData.Instance().mServerDatasAll.batchId)
        {
            MessageSendManager.Instance().Send1432Proto(QuanMinQiangGouUIData.Instance().mServerDatasAll.activeId, mData.batchId);
            Select();
        }
    }
}

/// <summary>
/// 全民抢购-服务器时间
/// </summary>
public class QuanMinQiangGouUI : MonoBehaviour
{
    QuanMinShopUI mShopUI;
    QuanMinTouZhuUI mTouZhuUI;

    UILabel mAllScore;
    /// <summary>
    /// Fill icon whose sprite name ends in a value from 0 to 10, chosen in InitInfo from the
    /// total-bet ratio.
    /// </summary>
    UISprite mTouZhuTotalIcon;

    UILabel mTouZHuTotalCount;


    UISprite mGoodsQuilaty;
    UISprite mGoodsIcon;
    UILabel mGoodsCount;
    UILabel mSelfTouZhuCount;

    UILabel mEndTime;
    UILabel mEndActiveTime;

    UIScrollView mLeftScrollView;
    Transform mLeftScrollParent;

    UIScrollView mRightScrollView;
    Transform mRightScrollParent;
    UIScrollBar mBar;
  
    void Awake()
    {
        mBar = gameObject.transform.FindChild("Bar").gameObject.GetComponent<UIScrollBar>();
         
        // The shop and bet panels get their behaviour components here, so this Awake must run
        // before either of them is shown.
        mShopUI = gameObject.transform.FindChild("ShopPanel").gameObject.AddComponent<QuanMinShopUI>();

        mTouZhuUI = gameObject.transform.FindChild("TouZhuPanel").gameObject.AddComponent<QuanMinTouZhuUI>();

        mAllScore = gameObject.transform.FindChild("JiFen").GetComponent<UILabel>();

        mTouZhuTotalIcon = gameObject.transform.FindChild("BiLi").GetComponent<UISprite>();

        mTouZHuTotalCount = gameObject.transform.FindChild("BiLi/Count").GetComponent<UILabel>();

        mSelfTouZhuCount = gameObject.transform.FindChild("Goods/Count").GetComponent<UILabel>();

        mGoodsCount = gameObject.transform.FindChild("Goods/Count2").GetComponent<UILabel>();

        mGoodsQuilaty = gameObject.transform.FindChild("Goods/Quilty").GetComponent<UISprite>();

        mGoodsIcon = gameObject.transform.FindChild("Goods/Icon").GetComponent<UISprite>();

        mEndTime = gameObject.transform.FindChild("EndTime/Label").GetComponent<UILabel>();

        mEndActiveTime = gameObject.transform.FindChild("Headline/Time").GetComponent<UILabel>();

        UIEventListener.Get(gameObject.transform.FindChild("ButtonShop").gameObject).onClick = OnClickShop;

        UIEventListener.Get(gameObject.transform.FindChild("Goods/Button").gameObject).onClick = OnClickTouzhu;

        UIEventListener.Get(gameObject.transform.FindChild("CloseButton").gameObject).onClick = OnClickClose;

        UIEventListener.Get(gameObject.transform.FindChild("Info").gameObject).onClick = OnClickInfo;

        mLeftScrollView = gameObject.transform.FindChild("Scroll View").GetComponent<UIScrollView>();
        mRightScrollView = gameObject.transform.FindChild("Scroll View2").GetComponent<UIScrollView>();

        mLeftScrollParent = gameObject.transform.FindChild("Scroll View/Table");
        // RepositionOver runs each time the left grid finishes laying out its rows.
        mLeftScrollParent.GetComponent<UIGrid>().onReposition = RepositionOver;

        mRightScrollParent = gameObject.transform.FindChild("Scroll View2/Table");
    }

    /// <summary>
    /// 手动排版后回调
    /// </summary>
    void RepositionOver()
    {
        mLeftScrollView.ResetPosition();

        //根据当前选择的批次设置进度条
        int i = 0;
        // Finds the index of the current batch among the pooled rows; with no match, i stays 0.
        for (int j = 0; j < QuanMinQiangGouUIData.Instance().mLeftItemList.Count; j++)
        {
            if (QuanMinQiangGouUIData.Instance().mCurLeftItem.mData.batchId == QuanMinQiangGouUIData.Instance().mLeftItemList[j].mData.batchId)
            {
                i = j;
                break;
            }
        }
        // Example: with 4 rows and the current one at index 2, the scrollbar value is 2 / 4 = 0.5.
        mBar.value = (float)i / (float)QuanMinQiangGouUIData.Instance().mLeftItemList.Count;
    }

    void OnEnable()
    {
        // Each handler stores data and sets a flag on the singleton. OnDisable removes the same
        // four handlers, so a hidden panel stops reacting to them.
        MessageHandle.instance().RegisterMessage(1432, QuanMinQiangGouUIData.Instance().OnMessage1432);
        MessageHandle.instance().RegisterMessage(1433, QuanMinQiangGouUIData.Instance().OnMessage1433);
        MessageHandle.instance().RegisterMessage(1434, QuanMinQiangGouUIData.Instance().OnMessage1434);
        MessageHandle.instance().RegisterMessage(1435, QuanMinQiangGouUIData.Instance().OnMessage1435);

        // Init runs after registration, so the 1432 reply it may trigger is received.
        Init();
    }

    void OnDisable()
    {
        MessageHandle.instance().UnRegisterMessage(1432, QuanMinQiangGouUIData.Instance().OnMessage1432);
        MessageHandle.instance().UnRegisterMessage(1433, QuanMinQiangGouUIData.Instance().OnMessage1433);
        MessageHandle.instance().UnRegisterMessage(1434, QuanMinQiangGouUIData.Instance().OnMessage1434);
        MessageHandle.instance().UnRegisterMessage(1435, QuanMinQiangGouUIData.Instance().OnMessage1435);
    }

    /// <summary>
    /// 界面显示初始化数据
    /// </summary>
    void Init()
    {
        QuanMinLeftItem mClone = null;
        // Builds the left list from the list response already held in mServerDatasAll; it must be
        // set before the panel is enabled.
        operate_active.C1431_RushListRespMessage Datas = QuanMinQiangGouUIData.Instance().mServerDatasAll;

        // An empty pool means a first open, or an open after OnClickClose cleared it. The template
        // item becomes row 0, and every further row is a clone of it that already carries the
        // QuanMinLeftItem component.
        if (QuanMinQiangGouUIData.Instance().mLeftItemList.Count == 0)
        {
            GameObject obj = gameObject.transform.FindChild("Scroll View/Table/Item").gameObject;
            if (Datas.batchList.Count > QuanMinQiangGouUIData.Instance().mLeftItemList.Count)
            {
                for (int i = 0; i < Datas.batchList.Count; i++)
                {
                    if (i == 0)
                    {
                        mClone = obj.AddComponent<QuanMinLeftItem>();
                        mClone.Init(Datas.batchList[i]);
                        QuanMinQiangGouUIData.Instance().mLeftItemList.Add(mClone);
                        mClone.gameObject.name = i.ToString();
                    }
                    else
                    {
                        // The clone is reparented under the table, and its local transform is
                        // reset so the grid alone decides its position.
                        GameObject go = Instantiate(obj, obj.transform.position, obj.transform.rotation) as GameObject;
                        go.transform.parent = mLeftScrollParent;
                        go.transform.localPosition = Vector3.zero;
                        go.transform.localEulerAngles = Vector3.zero;
                        go.transform.localScale = Vector3.one;
                        mClone = go.GetComponent<QuanMinLeftItem>();
                        mClone.Init(Datas.batchList[i]);
                        mClone.gameObject.name = i.ToString();
                        QuanMinQiangGouUIData.Instance().mLeftItemList.Add(mClone);
                    }
                }
            }
        }
        else
        {
            // Later opens reuse pooled rows by index and clone row 0 only when the batch list has
            // grown. For example, 3 pooled rows and 5 batches reuse rows 0 to 2 and add two
            // clones.
            for (int i = 0; i < Datas.batchList.Count; i++)
            {
                if (QuanMinQiangGouUIData.Instance().mLeftItemList.Count > i)
                {
                    mClone = QuanMinQiangGouUIData.Instance().mLeftItemList[i];
                    mClone.Init(Datas.batchList[i]);
                }
                else
                {
                    GameObject go = Instantiate(QuanMinQiangGouUIData.Instance().mLeftItemList[0].gameObject) as GameObject;
                    go.transform.parent = mLeftScrollParent;
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localEulerAngles = Vector3.zero;
                    go.transform.localScale = Vector3.one;
                    mClone = go.GetComponent<QuanMinLeftItem>();
                    mClone.Init(Datas.batchList[i]);
                    QuanMinQiangGouUIData.Instance().mLeftItemList.Add(mClone);
                }
                mClone.gameObject.name = i.ToString();
            }
        }
        // A batchId of -1 in the list response means no batch is preselected, so the first row
        // requests its detail and is selected. Otherwise QuanMinLeftItem.Init has already done
        // this for the matching row.
        if (Datas.batchId == -1)
        {
            MessageSendManager.Instance().Send1432Proto(QuanMinQiangGouUIData.Instance().mServerDatasAll.activeId, QuanMinQiangGouUIData.Instance().mLeftItemList[0].mData.batchId);
            QuanMinQiangGouUIData.Instance().mLeftItemList[0].Select();
        }
    }

    //商店
    void OnClickShop(GameObject obj)
    {
        // The shop panel is not opened here; it opens once the 1434 reply arrives and sets flag 4.
        MessageSendManager.Instance().Send1434Proto(QuanMinQiangGouUIData.Instance().mServerDatasAll.activeId);
    }
    //投注
    void OnClickTouzhu(GameObject obj)
    {
        //如果投注数超过上限
        if (QuanMinQiangGouUIData.Instance().mCurRightItem.mData.curBet >= QuanMinQiangGouUIData.Instance().mCurRightItem.mData.limitBet)
        {
            // The check above compares the current right row's personal bets with limitBet; at or
            // above the limit, a red popup is shown and the bet panel stays closed.
            PopMsgData.Instance().ShowPopMsg(TextIndex.TouZhuMax, new Vector3(0f, -0.5f, 0f), Color.red, null, 1f, 1f, false, 0.2f, false);
            return;
        }
        mTouZhuUI.gameObject.SetActive(true);
    }
    void OnClickInfo(GameObject obj)
    {
        UIManager.Instance().ShowHelpUI(EHelpType.ZUANSHIQIANGGOU);
    }
    //关闭界面
    void OnClickClose(GameObject obj)
    {
        // Emptying both pools makes the next Init and InitRightPanel take their first-build
        // branches.
        QuanMinQiangGouUIData.Instance().mLeftItemList.Clear();
        QuanMinQiangGouUIData.Instance().mRightItemList.Clear();
         
        UIManager.Instance().CloseUI(GAMEUI.UI_QuanMinQiangGou, false, true);
    }

    /// <summary>
    /// 初始化基础数据
    /// </summary>
    void InitRightPanel()
    {
        QuanMinRightItem mClone = null;

        //取到1432的消息
        operate_active.C1432_RushDetailRespMessage Datas = QuanMinQiangGouUIData.Instance().mServerDatasSingle;

        // mEndTime is the end of the whole activity; Update refreshes this countdown every frame.
        QuanMinQiangGouUIData.Instance().mEndTime = QuanMinQiangGouUIData.Instance().GetLocalTime2(Datas.endDate + GameManager.Instance().m_TimeOffset);
        mEndActiveTime.text = ServerTargetDatasManager.Instance().TimeCountdown(QuanMinQiangGouUIData.Instance().mEndTime);
         
        mAllScore.text = Datas.integral.ToString();

        // Clearing the current row first lets each in-progress row claim it during Init; if none
        // does, InitInfo selects the row of the first group.
        QuanMinQiangGouUIData.Instance().mCurRightItem = null;
        // On the first build, the template becomes row 0 and the other rows are clones, as in
        // Init.
        if (QuanMinQiangGouUIData.Instance().mRightItemList.Count == 0)
        {
            GameObject obj = gameObject.transform.FindChild("Scroll View2/Table/Item").gameObject;
            if (Datas.groupList.Count > QuanMinQiangGouUIData.Instance().mRightItemList.Count)
            {
                for (int i = 0; i < Datas.groupList.Count; i++)
                {
                    if (i == 0)
                    {
                        mClone = obj.AddComponent<QuanMinRightItem>();
                        mClone.Init(Datas.groupList[i]);
                        QuanMinQiangGouUIData.Instance().mRightItemList.Add(mClone);
                    }
                    else
                    {
                        GameObject go = Instantiate(obj, obj.transform.position, obj.transform.rotation) as GameObject;
                        go.transform.parent = mRightScrollParent;
                        go.transform.localPosition = Vector3.zero;
                        go.transform.localEulerAngles = Vector3.zero;
                        go.transform.localScale = Vector3.one;
                        mClone = go.GetComponent<QuanMinRightItem>();
                        mClone.Init(Datas.groupList[i]);
                        QuanMinQiangGouUIData.Instance().mRightItemList.Add(mClone);
                    }
                }
            }
        }
        // This pass runs every time, including right after the first build. It activates and
        // re-initializes every row that has a group, and clones row 0 when there are more groups
        // than rows.
        for (int i = 0; i < Datas.groupList.Count; i++)
        {
            if (QuanMinQiangGouUIData.Instance().mRightItemList.Count > i)
            {
                mClone = QuanMinQiangGouUIData.Instance().mRightItemList[i];
                mClone.gameObject.SetActive(true);
                mClone.Init(Datas.groupList[i]);
            }
            else
            {
                GameObject go = Instantiate(QuanMinQiangGouUIData.Instance().mRightItemList[0].gameObject) as GameObject;
                go.transform.parent = mRightScrollParent;
                go.transform.localPosition = Vector3.zero;
                go.transform.localEulerAngles = Vector3.zero;
                go.transform.localScale = Vector3.one;
                mClone = go.GetComponent<QuanMinRightItem>();
                mClone.Init(Datas.groupList[i]);
                QuanMinQiangGouUIData.Instance().mRightItemList.Add(mClone);
            }
        }

        // Rows beyond the group count stay pooled but hidden; for example, 5 rows and 3 groups
        // hide rows 3 and 4.
        for (int i = Datas.groupList.Count; i < QuanMinQiangGouUIData.Instance().mRightItemList.Count; i++)
        {
            QuanMinQiangGouUIData.Instance().mRightItemList[i].gameObject.SetActive(false);
        }

        InitInfo();
    }

    /// <summary>
    /// 设置右侧栏信息
    /// </summary>
    void InitInfo()
    {
        operate_active.C1432_RushDetailRespMessage Datas = QuanMinQiangGouUIData.Instance().mServerDatasSingle;
        //如果当前限时抢购批次显示标志不是最新点击的那一个
        if (QuanMinQiangGouUIData.Instance().mCurRightItem == null)
        {
            // With no current row, the row whose groupId equals the first group's is selected.
            // Select stores that row in mCurRightItem, which the lines below read.
            int curGroupId = Datas.groupList[0].groupId;
            for (int i = 0; i < QuanMinQiangGouUIData.Instance().mRightItemList.Count; i++)
            {
                if (QuanMinQiangGouUIData.Instance().mRightItemList[i].mData.groupId == curGroupId)
                {
                    QuanMinQiangGouUIData.Instance().mRightItemList[i].Select();
                    break;
                }
            }
        }
        operate_active.RushGroupItem mItemData = QuanMinQiangGouUIData.Instance().mCurRightItem.mData;
        // Total and personal bets are shown as count over limit.
        mTouZHuTotalCount.text = mItemData.sumBet + "/[40E0D0]" + mItemData.maxBet;
        mSelfTouZhuCount.text = mItemData.curBet + "/[40E0D0]" + mItemData.limitBet;
        // The total-bet icon uses one of eleven sprites. For sumBet 37 and maxBet 100, the long
        // product 370 divided by 100 gives 3, so "ICON_QMQG3"; a full or overfull total uses 10.
        if (mItemData.sumBet >= mItemData.maxBet)
            mTouZhuTotalIcon.spriteName = "ICON_QMQG10";
        else
            mTouZhuTotalIcon.spriteName = "ICON_QMQG" + ((long)mItemData.sumBet * 10 / mItemData.maxBet);

        // Ended rows show a fixed text and stop the per-frame countdown. Running rows count down
        // to the group's end and not-started rows to its start, and both turn updateEndTime on so
        // Update refreshes the text.
        if (QuanMinQiangGouUIData.Instance().mCurRightItem.mOpenType == 1)
        {
            mEndTime.text = TextIndex.QiangGouJieShu; //结束
            updateEndTime = false;
        }
        else if (QuanMinQiangGouUIData.Instance().mCurRightItem.mOpenType == 0)
        {
            updateEndTime = true;
            QuanMinQiangGouUIData.Instance().mEndTimeSingle = QuanMinQiangGouUIData.Instance().GetLocalTime2(mItemData.endDate + GameManager.Instance().m_TimeOffset);
            mEndTime.text = TextIndex.BenChangJieShu + ServerTargetDatasManager.Instance().TimeCountdown(QuanMinQiangGouUIData.Instance().mEndTimeSingle);
        }
        else
        {
            updateEndTime = true;
            QuanMinQiangGouUIData.Instance().mEndTimeSingle = QuanMinQiangGouUIData.Instance().GetLocalTime2(mItemData.startDate + GameManager.Instance().m_TimeOffset);
            mEndTime.text = TextIndex.BenChangKaiShi + ServerTargetDatasManager.Instance().TimeCountdown(QuanMinQiangGouUIData.Instance().mEndTimeSingle);
        }

        // The goods record supplies the icon. The quality background is looked up with true for
        // soul and equip-chip goods, with the hero's own goodsType for heroes, and with false for
        // anything else.
        goods_base m_goodBase = DataManager.Instance().GetGoodsFromID(mItemData.goodsId);

        mGoodsIcon.spriteName = m_goodBase.imageId.ToString();
        mGoodsCount.text = "x" + mItemData.goodsNum.ToString();
        if (m_goodBase.goodsType == goods_type.goods_type_soul || m_goodBase.goodsType == goods_type.goods_type_equipchip)
        {
            mGoodsQuilaty.spriteName = UtilTools.GetItemBGByQulity(m_goodBase.qualityType, true);
        }
        else if (m_goodBase.goodsType == goods_type.goods_type_hero)
        {
            //如果是英雄，需要特殊处理
            goods_Hero heroInfo = (goods_Hero)DataManager.Instance().GetGoodsFromID(mItemData.goodsId);
            // Heroes take qualityType and goodsType from the record cast to goods_Hero.
            mGoodsQuilaty.spriteName = UtilTools.GetItemBGByQulity(heroInfo.qualityType, heroInfo.goodsType);
        }
        else
        {
            mGoodsQuilaty.spriteName = UtilTools.GetItemBGByQulity(m_goodBase.qualityType, false);
        }
         
        //刷新ScrollView
        mRightScrollView.gameObject.GetComponentInChildren<UIGrid>().enabled = true;
        // After the grid is enabled, the right view is reset to its start position.
        mRightScrollView.ResetPosition();
    }

    /// <summary>
    /// Holds the latest countdown text between the two TimeCountdown calls in Update.
    /// </summary>
    string temp;
    /// <summary>
    /// Set by InitInfo: true while the current row is running or not yet started, false once it has
    /// ended.
    /// </summary>
    bool updateEndTime = false;
    void Update()
    {
        // The activity countdown refreshes every frame, whatever the current row is.
        temp = ServerTargetDatasManager.Instance().TimeCountdown(QuanMinQiangGouUIData.Instance().mEndTime);

        mEndActiveTime.text = temp;

        if (updateEndTime)
        {
            temp = ServerTargetDatasManager.Instance().TimeCountdown(QuanMinQiangGouUIData.Instance().mEndTimeSingle);
            // A null countdown makes the current row recompute its state from the clock. A
            // not-started row whose start has passed becomes type 0, and InitInfo switches to its
            // end countdown. A running row whose end has passed becomes type 1, and InitInfo turns
            // updates off.
            if (temp == null)
            {
                QuanMinRightItem cur = QuanMinQiangGouUIData.Instance().mCurRightItem;
                cur.Init(cur.mData);
                // Select keeps the row highlighted and current after Init may have reset its
                // sprite.
                cur.Select();
                InitInfo();
            }
            else
            {
                // Type 0 counts down to the end; any other row that is still counting down shows
                // the time to its start.
                if (QuanMinQiangGouUIData.Instance().mCurRightItem.mOpenType == 0)
                    mEndTime.text = TextIndex.BenChangJieShu + temp;
                else
                    mEndTime.text = TextIndex.BenChangKaiShi + temp;
            }
        }

        // Flags are polled in this order every frame and cleared after their work: 1 rebuilds the
        // right list from a 1432 reply, 16 refreshes the summary, 4 opens the shop, and 8 updates
        // the total score.
        if (QuanMinQiangGouUIData.Instance().CheckFlag(1, 0))//打开界面
        {
            InitRightPanel();
            QuanMinQiangGouUIData.Instance().ClearFlag(1, 0);
        }

        if (QuanMinQiangGouUIData.Instance().CheckFlag(16, 0))//更新右侧内容
        {
            InitInfo();
            QuanMinQiangGouUIData.Instance().ClearFlag(16, 0);
        }

        if (QuanMinQiangGouUIData.Instance().CheckFlag(4, 0))//打开商店
        {
            mShopUI.gameObject.SetActive(true);

            QuanMinQiangGouUIData.Instance().ClearFlag(4, 0);
        }

        if (QuanMinQiangGouUIData.Instance().CheckFlag(8, 0))//总积分改变
        {

            // The score was already written into the stored detail by OnMessage1435.
            operate_active.C1432_RushDetailRespMessage Datas = QuanMinQiangGouUIData.Instance().mServerDatasSingle;
            mAllScore.text = Datas.integral.ToString();
            QuanMinQiangGouUIData.Instance().ClearFlag(8, 0);
        }
    }
}

/// <summary>
/// 全名抢购数据类
/// </summary>
public class QuanMinQiangGouUIData : Flagable
{
    static QuanMinQiangGouUIData _instance;

    /// <summary>
    /// List response read by Init; its batchList feeds the left rows, and its activeId is sent with
    /// every 1432 and 1434 request.
    /// </summary>
    public operate_active.C1431_RushListRespMessage mServerDatasAll = null;
    /// <summary>
    /// Detail of the selected batch, replaced by each 1432 reply and patched by 1433 and 1435
    /// replies.
    /// </summary>
    public operate_active.C1432_RushDetailRespMessage mServerDatasSingle = null;

    /// <summary>
    /// Shop response stored by OnMessage1434; OnMessage1435 patches its exchange entries.
    /// </summary>
    public operate_active.C1434_RushShopRespMessage mServerShopData = null;


    public QuanMinLeftItem mCurLeftItem = null;
    public QuanMinRightItem mCurRightItem = null;
    /// <summary>
    /// Shop row that OnMessage1435 refreshes after a successful exchange.
    /// </summary>
    public QuanMinShopItem mCurShopItem = null;

    /// <summary>
    /// Pooled rows persist across opens of the panel until OnClickClose clears them.
    /// </summary>
    public List<QuanMinLeftItem> mLeftItemList = new List<QuanMinLeftItem>();
    public List<QuanMinRightItem> mRightItemList = new List<QuanMinRightItem>();

    public int mTouZhuCount = 0;

    /// <summary>
    /// End of the whole activity; mEndTimeSingle is the end or start of the current group,
    /// whichever InitInfo counts down to.
    /// </summary>
    public DateTime mEndTime;
    public DateTime mEndTimeSingle;
    /// <summary>
    /// The instance is created on the first call and kept afterwards, so the stored responses and
    /// pools survive the panel being hidden.
    /// </summary>
    public static QuanMinQiangGouUIData Instance()
    {
        if (_instance == null)
        {
            _instance = new QuanMinQiangGouUIData();
            if (_instance == null) Debug.LogError("Failed to create the instance of " + typeof(QuanMinQiangGouUIData) + " as singleton!");
        }
        return _instance;
    }

    /// <summary>
    /// 1432初始化消息
    /// </summary>
    /// <param name="mObj"></param>
    public void OnMessage1432(MessageObject Obj)
    {
        mServerDatasSingle = (operate_active.C1432_RushDetailRespMessage)Obj.Obj;

        // Flag 1 makes Update rebuild the right list from this detail.
        SetFlag(1, 0);
    }

    public void OnMessage1433(MessageObject Obj)
    {
        operate_active.C1433_RushBetRespMessage Datas = (operate_active.C1433_RushBetRespMessage)Obj.Obj;
        // Status 1 is success: the matching group's totals are copied into the stored detail and
        // into the current row's record, and then flag 16 refreshes the summary. Any other status
        // shows the server's info text in a red popup.
        if (Datas.status == 1)
        {
            for (int i = 0; i < mServerDatasSingle.groupList.Count; i++)
            {
                operate_active.RushGroupItem mTempData = mServerDatasSingle.groupList[i];
                if (mTempData.groupId == Datas.groupId)
                {
                    mServerDatasSingle.groupList[i].sumBet = Datas.sumBet;
                    mServerDatasSingle.groupList[i].curBet = Datas.curBet;
                    Instance().mCurRightItem.mData.sumBet = Datas.sumBet;
                    Instance().mCurRightItem.mData.curBet = Datas.curBet;
                    break;
                }
            }
            Instance().SetFlag(16, 0);
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(Datas.info, new Vector3(0f, -0.5f, 0f), Color.red, null, 1f, 1f, false, 0.2f, false);
        }
    }

    public void OnMessage1434(MessageObject Obj)
    {
        mServerShopData = (operate_active.C1434_RushShopRespMessage)Obj.Obj;

        SetFlag(4, 0);
    }

    public void OnMessage1435(MessageObject Obj)
    {
        operate_active.C1435_RushExchangeRespMessage mData = (operate_active.C1435_RushExchangeRespMessage)Obj.Obj;

        if (mData.status == 1)
        {
            // Every entry with the matching exchangeId gets the new curTime, because the loop does
            // not stop at the first match.
            for (int i = 0; i < mServerShopData.exchangeList.Count; i++)
            {
                if (mServerShopData.exchangeList[i].exchangeId == mData.exchangeId)
                {
                    mServerShopData.exchangeList[i].curTime = mData.curTime;
                    if (mCurShopItem != null)
                        mCurShopItem.UpdateCount(mServerShopData.exchangeList[i]);
                    else
                        Debug.LogError("mCurShopItem is null");
                }
            }
            // The new integral is stored, and flag 8 makes Update show it.
            Instance().mServerDatasSingle.integral = mData.integral;
            SetFlag(8, 0);
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(mData.info, new Vector3(0f, -0.5f, 0f), Color.red, null, 1f, 1f, false, 0.2f, false);
        }
    }

    /// <summary>
    /// 获取本地时间
    /// </summary>
    /// <param name="_ServerTime"></param>
    /// <returns></returns>
    public DateTime GetLocalTime(long _ServerTime)
    {
        //转化成DateTime
        DateTime mStartTempTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
        // Milliseconds are counted from midnight on 1 January 1970. ToLocalTime treats this
        // Unspecified-kind value as UTC and shifts it to the device's time zone.
        mStartTempTime = mStartTempTime.AddMilliseconds((double)_ServerTime);
        return mStartTempTime.ToLocalTime();
    }

    /// <summary>
    /// 获取本地时间
    /// </summary>
    /// <param name="_ServerTime"></param>
    /// <returns></returns>
    public DateTime GetLocalTime2(long _ServerTime)
    {
        // Same count from 1970 but without any time-zone conversion; callers add m_TimeOffset
        // before calling.
        DateTime mStartTempTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
        mStartTempTime = mStartTempTime.AddMilliseconds((double)_ServerTime);
        return mStartTempTime;
    }
}

public class QunMinShopItemManager : UIWrapContent
{
    int Count;

    /// <summary>
    /// Largest number of pooled child rows the grid keeps.
    /// </summary>
    int MaxSize = 6;
    GameObject TempObj = null;
    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="InCount"></param>
    public void InitGridItemGameObj(int InCount)
    {
        // itemSize is the UIWrapContent spacing between rows.
        itemSize = 110;

        // Three cases. A full pool of 6 only toggles its children. More children than needed shows
        // the first InCount children and hides the rest, and an InCount of 0 hides every child.
        // Otherwise all children are shown, the pool is filled to 6 with clones of the first
        // child, and then the first InCount children are shown.
        if (this.transform.childCount == MaxSize)
        {
            for (int i = 0; i < MaxSize; i++)
            {
                if (InCount <= i)
                {
                    this.transform.GetChild(i).gameObject.SetActive(false);
                }
                else
                {
                    this.transform.GetChild(i).gameObject.SetActive(true);
                }
            }
        }
        else if(this.transform.childCount > InCount)
        {
            for (int i = 0; i < MaxSize; i++)
            {
                if (i >= this.transform.childCount)
                    break;
                if (i >= InCount)
                {
                    if (this.transform.GetChild(i) != null)
                        this.transform.GetChild(i).gameObject.SetActive(false);
                }
                else
                {
                    if (this.transform.GetChild(i) != null)
                    {
                        if (InCount != 0)
                            this.transform.GetChild(i).gameObject.SetActive(true);
                        else
                            this.transform.GetChild(i).gameObject.SetActive(false);
                    }
                }
            }
        }
        else
        {
            for (int i = 0; i < this.transform.childCount; i++)
            {
                if (this.transform.GetChild(i) != null)
                    this.transform.GetChild(i).gameObject.SetActive(true);
            }
            // Example: 2 children and an InCount of 4 give 4 clones, which reach 6 children, and
            // the first 4 are shown.
            int num = MaxSize - this.transform.childCount;
            if (TempObj == null)
                TempObj = this.transform.GetChild(0).gameObject;
            for (int i = 0; i < num; i++)
            {
                GameObject GoodsGroupObj = Instantiate(TempObj, TempObj.transform.position, TempObj.transform.rotation) as GameObject;
                GoodsGroupObj.transform.parent = this.transform;
                GoodsGroupObj.transform.localPosition = Vector3.zero;
                GoodsGroupObj.transform.localEulerAngles = Vector3.zero;
                GoodsGroupObj.transform.localScale = Vector3.one;
            }

            for (int i = 0; i < MaxSize; i++)
            {
                if (InCount <= i)
                {
                    this.transform.GetChild(i).gameObject.SetActive(false);
                }
                else
                {
                    this.transform.GetChild(i).gameObject.SetActive(true);
                }
            }
        }
        // InCount - 1 is passed on to the base Init.
        Init(InCount - 1);
    }

    void OnEnable()
    {
        // mServerShopData must already be set when this component is enabled; the row count comes
        // from its exchange list.
        Count = QuanMinQiangGouUIData.Instance().mServerShopData.exchangeList.Count;
        InitGridItemGameObj(Count);
    }

    protected override void UpdateItem(Transform item, int index)
    {
        // UIWrapContent passes a row and its data index. An index beyond the exchange list leaves
        // the row unchanged, and a QuanMinShopItem is added the first time a row is used.
        if (QuanMinQiangGouUIData.Instance().mServerShopData.exchangeList.Count > index)
        {
            QuanMinShopItem tempItem = item.gameObject.GetComponent<QuanMinShopItem>();
            if (tempItem == null)
            {
                tempItem = item.gameObject.AddComponent<QuanMinShopItem>();
            }
            tempItem.Init(QuanMinQiangGouUIData.Instance().mServerShopData.exchangeList[index]);
        }
    }
}
