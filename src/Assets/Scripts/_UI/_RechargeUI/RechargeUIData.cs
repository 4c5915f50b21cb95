/*
 * Holds recharge state for the UI. RefreshRechagerInfo copies the fields of the charge-list reply
 * into static fields. A lazily created single instance keeps the goods list, VIP data and a load
 * counter. Each recharge row object passes through NotifyRechargeScrollLoaded, which attaches and
 * parents its RechargeScroll and then hands off to SetRechargeScroll. SetRechargeScroll fills the
 * row from goodsList, and once every item has been counted it shows all rows and clears the
 * destroy flag.
 */
using charge;
using vip;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;

/// <summary>
/// 声明：充值接口层的数据结构。
/// </summary>
public class RechargeUIData : Flagable
{
    public const int INIT = 1;          //充值列表到达
    public const int REFRASH_VIP = 8;   //VIP信息刷新

    #region 相应每次请求服务器的数据
    /// <summary>
    /// 签名数据信息.
    /// </summary>
    public static string signInfo;
    /// <summary>
    /// CDK测试文本.
    /// </summary>
    public static string rechargetTip;
    /// <summary>
    /// 当前玩家充值token，必须.
    /// </summary>
    public static string token;
    /// <summary>
    /// 通知服务器地址，必须.
    /// </summary>
    public static string callbackurl;
    /// <summary>
    /// 渠道系统用户ID.
    /// </summary>
    public static string channelUserId;
    /// <summary>
    /// 充值地址，必须.
    /// </summary>
    public static string orderUrl;
    /// <summary>
    /// 是否是第一次充值.
    /// </summary>
    public static string mark;
    /// <summary>
    /// 商品倍率(体验服用来测试修改商品价格).
    /// </summary>
    public static int ratio;
    /// <summary>
    /// 账号ID.
    /// </summary>
    public static int appId;
    /// <summary>
    /// 服务器ID.
    /// </summary>
    public static int serverID;
    /// <summary>
    /// 用户ID.
    /// </summary>
    public static string userID;
    /// <summary>
    /// 充值金额类型必须和充值接口中指定的币种一致，如果不一致服务器充值回调返回异常.
    /// </summary>
    public static RECHARGE_MONEY_TYPE mType;

    /// <summary>
    /// 本地保留客户端的订单号.
    /// </summary>
    public static string mOrdID;
    #endregion

    /// <summary>
    /// 点击充值的物品下标.
    /// </summary>
    public int excursion = 0;
    
    /// <summary>
    /// vip领取奖励的等级列表.
    /// </summary>
    public List<int> vipRewardsList;

    /// <summary>
    /// Backing field for Instance(). It is created on the first call and reused by every later
    /// call, so instance fields such as goodsList and m_GoodsIndex are shared by all callers that
    /// go through Instance().
    /// </summary>
    private static RechargeUIData _instance;
    
    /// <summary>
    /// 活动中钻石数量.
    /// </summary>
    public int chargeDiamond = 0;

    /// <summary>
    /// VIP
    /// </summary>
    private int VipLevel2 = UtilTools.EnCodeInt(0);
    /// <summary>
    /// The level is kept only in encoded form in VipLevel2: every get decodes it and every set
    /// re-encodes it through UtilTools, so code must use this property rather than the raw field.
    /// </summary>
    public int vipLevel
    {
        get
        {
            return UtilTools.DeCodeInt(VipLevel2);
        }
        set
        {
            VipLevel2 = UtilTools.EnCodeInt(value);
        }
    }
    public RechargeUIData()
    {
    }

    public static RechargeUIData Instance()
    {
        if (_instance == null)
        {
            _instance = new RechargeUIData();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(RechargeUIData) + " as singleton!");
            }
        }
        return _instance;
    }

    /// <summary>
    /// 充值物品列表.
    /// </summary>
    public NList<ChargeInfoItem> goodsList = new NList<ChargeInfoItem>();

    /// <summary>
    /// 物品下标.
    /// </summary>
    public int m_GoodsIndex = 0;

    public void NotifyRechargeScrollLoaded(GameObject _RechargeScroll, int _index)
    {
        RechargeScroll _rechargeScroll = _RechargeScroll.GetComponent<RechargeScroll>();
        if (_rechargeScroll == null)
        {
            _rechargeScroll = _RechargeScroll.AddComponent<RechargeScroll>();
        }

        // The row is parented to the scroll view before Init and SetRechargeScroll run, because
        // SetRechargeScroll later activates every child of that scroll view once the last row is
        // counted.
        _RechargeScroll.transform.parent = RechargeUI.ScrollView.transform;
        UtilTools.InitGameObject(_RechargeScroll);

        _rechargeScroll.Init();

        SetRechargeScroll(_RechargeScroll, _index);
    }

    /// <summary>
    /// 加载物品条.
    /// </summary>
    /// <param name="_RechargeScroll"></param>
    /// <param name="_index"></param>
    public void SetRechargeScroll(GameObject _RechargeScroll, int _index)
    {
        RechargeScroll _rechargeScroll = _RechargeScroll.GetComponent<RechargeScroll>();
        _rechargeScroll.GoodsIcon.GetComponent<UISprite>().spriteName = goodsList[_index].icon + "";
        _rechargeScroll.m_info = goodsList[_index];
        _rechargeScroll.Refresh();
        // Names are 10000 plus the index, so index 7 gives "10007". With indices below 90000 every
        // name has five digits, so the names sort as strings in index order.
        _rechargeScroll.gameObject.name = (10000 + _index) + "";

        // m_GoodsIndex counts rows filled, not the index passed in. With goodsList.size 3, the
        // third call makes it 3 and reveals all rows. It must be 0 when a load round starts,
        // because a count already past the size never matches again.
        ++m_GoodsIndex;
        if (m_GoodsIndex == goodsList.size)
        {
            for (int i = 0; i < RechargeUI.ScrollView.transform.childCount; i++)
            {
                RechargeUI.ScrollView.transform.GetChild(i).gameObject.SetActive(true);
            }
            Instance().SetFlag(FlagNGUI.F_DESTROY_RECHARGE_UI, false);
        }
    }

    /// <summary>
    /// 发送充值码.
    /// </summary>
    public void SendCodeNumber(string codeNumber)
    {
        MessageSendManager.Instance().SendProto1150(codeNumber);
    }

    /// <summary>
    /// 充值方法.
    /// </summary>
    public enum RECHARGE_MONEY_TYPE
    {
        /// <summary>
        /// RMB and DIAMOND share the value 0, so a moneyType of 0 compares equal to both; 3 is
        /// DOLLAR.
        /// </summary>
        RMB = 0, //人民币.
        DIAMOND = 0, //人民币（RechargeScroll 的写法）.
        DOLLAR = 3 //美元.
    }

    /// <summary>
    /// VIP礼包信息.
    /// </summary>
    public C0802_VIPWelfareRespMessage VIPWelfareInfo;

    public void RefreshRechagerInfo(charge.C0850_ChargeMoneyListRespMessage msg)
    {
        signInfo = msg.signInfo;
        token = msg.token;
        callbackurl = msg.callbackurl;
        channelUserId = msg.channelUserId;
        mark = msg.mark;
        mOrdID = msg.orderId;
        appId = msg.appId;
        serverID = msg.serverId;
        userID = msg.userId;
        // The cast accepts any integer, so a moneyType other than 0 or 3 is stored as an unnamed
        // enum value.
        mType = (RECHARGE_MONEY_TYPE)msg.moneyType;
        orderUrl = msg.makeOrderUrl;
        rechargetTip = msg.activeTips;
    }

    /// <summary>
    /// 刷新索引.
    /// </summary>
    public int RefreshIndex = 0;
}
