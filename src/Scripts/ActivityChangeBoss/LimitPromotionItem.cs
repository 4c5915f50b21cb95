/*
 * Drives one row of the limited-time sale list. SetInfo caches the child widgets once, stores the
 * commodity, fills in prices, name, count, icon, quality background and hero stars, and works out
 * the remaining server-wide and per-player purchase counts. The buy button checks the level or VIP
 * condition and the player's diamonds, lowers the local counts, sends message 1331 with the
 * current activity and commodity id, and then refreshes the text and button style. InitState greys
 * the button when a limit is used up, and FontState turns the price red when the player lacks
 * diamonds.
 */
using UnityEngine;

/// <summary>
/// 限时抢购单项
/// </summary>
public class LimitPromotionItem : MonoBehaviour 
{
    /// <summary>
    /// Set to the row that most recently sent a purchase request.
    /// </summary>
    static private LimitPromotionItem current;//当前点击对象items
    private GameObject mPackages;//礼包背景
    private UISprite mGoodsIconBg;//商品背景
    private UISprite mGoodsIcon;//商品图标
    private UILabel mGoodsNum;//道具数量
    private GameObject mGoodsStar;//摆放hero用星星
    private GameObject mGetReward;//领取抢购按钮
    private UILabel mGetRewardLable;//领取抢购文字

    private UILabel mGoodsName;//商品名字

    private GameObject mGoodsPriceBg;//价格背景
    private GameObject mOriginalPrice;//原价
    private GameObject mOriginalPriceBg;//原价背景
    private UILabel mOriginalPriceLable;//原价文字
    private GameObject mNowPrice;//现价

    private GameObject mNowPriceBg;//现价背景
    private UILabel mNowPriceLable;//现价文字
    private UILabel mBuyDesc;//描述文本
    private UILabel mServerBuyDesc;//[ff0000]描述文本
    private operate_active.LimitPromoteCommodityItem m_Datas;//description_Data描述表数据
    /// <summary>
    /// Recomputed by every InitState call. It is true when the button is shown greyed.
    /// </summary>
    private bool haveGet = false;
    /// <summary>
    /// Ensures the child lookups and the click hook run only once, even when the row is reused for
    /// another commodity.
    /// </summary>
    private bool IsInit = false;

    private int mGoodsId;
    /// <summary>
    /// Local server-wide count. int.MaxValue stands for a serverLimitNum of 0, meaning no server
    /// cap, so the zero check in InitState never trips for uncapped goods.
    /// </summary>
    private int mCurrentServerBuyNum;//当前可购买数量
    /// <summary>
    /// Starts at roleLimitNum minus this player's bought amount. It stays 0 when roleLimitNum is 0.
    /// </summary>
    private int mCurrentRoleBuyNum;//玩家可购买数量
    private int nowPrice;//现价
    

    private void Init()
    {
        // All widgets are found by fixed child paths, so renaming a child in the prefab breaks
        // this lookup.
        if (!IsInit)
        {
            mPackages = transform.FindChild("PackageBg").gameObject; 
            mGoodsIconBg = mPackages.transform.FindChild("Package").GetComponent<UISprite>();
            mGoodsIcon = mGoodsIconBg.transform.FindChild("Icon").GetComponent<UISprite>();
            mGoodsNum = mGoodsIconBg.transform.FindChild("Number").GetComponent<UILabel>();
            mGoodsStar = mGoodsIconBg.transform.FindChild("Star").gameObject;
            mGetReward = transform.FindChild("GetReward").gameObject;
            mGetRewardLable = mGetReward.transform.FindChild("GoRewardLabel").gameObject.GetComponent<UILabel>();

            mGoodsName = transform.FindChild("GoodsName").GetComponent<UILabel>();

            mGoodsPriceBg = transform.FindChild("GoodsPriceBg").gameObject;
            mOriginalPrice = mGoodsPriceBg.transform.FindChild("OriginalPrice").gameObject;
            mOriginalPriceBg = mOriginalPrice.transform.FindChild("PriceBg").gameObject;
            mOriginalPriceLable = mOriginalPriceBg.transform.FindChild("Price").GetComponent<UILabel>();
            mNowPrice = mGoodsPriceBg.transform.FindChild("NowPrice").gameObject;
            mNowPriceBg = mNowPrice.transform.FindChild("PriceBg").gameObject;
            mNowPriceLable = mNowPriceBg.transform.FindChild("Price").GetComponent<UILabel>();

            mBuyDesc = transform.FindChild("BuyDesc").GetComponent<UILabel>();
            mServerBuyDesc = transform.FindChild("ServerBuyDesc").GetComponent<UILabel>();

            UIEventListener rewardListener = UIEventListener.Get(mGetReward);
            // The handler is assigned only once, because Init skips this block on later calls.
            rewardListener.onClick = OnClickGetReward;

            IsInit = true;
        }
    }
   
    /// <summary>
    /// 初始化显示
    /// </summary>
    /// <param name="_Data"></param>
    public void SetInfo(operate_active.LimitPromoteCommodityItem _Data)
    {
        Init();

        m_Datas = _Data;
        mGoodsId = _Data.commodityId;
        mOriginalPriceLable.text = m_Datas.originalPrice.ToString();
        mNowPriceLable.text = _Data.discountPrice.ToString();

        // For each level condition (type 8) or VIP condition (type 17), the row either writes a
        // "requires X" message into mBuyDesc or, when the condition is met, calls SetDescInfo.
        // With no conditions, SetDescInfo runs directly. The purchase counts are recalculated only
        // when SetDescInfo runs.
        if (_Data.condAttrs.Count > 0)
        {
            for (int i = 0; i < _Data.condAttrs.Count; i++)
            {
                if (_Data.condAttrs[i].attriType == 8)
                {
                    //显示等级限制
                    if (HeroData.s_heroData.m_Level < _Data.condAttrs[i].attriValue)
                    {
                        // The message is a prefix, the required value and a suffix. For example, a
                        // required level of 30 becomes prefix + "30" + suffix.
                        mBuyDesc.text = TextIndex.RANK_INFO_NAME_0 + _Data.condAttrs[i].attriValue + TextIndex.LIMITPROMOTION_69_0;
                        
                    }
                    else 
                    {
                        SetDescInfo();
                    }
                }

                if (_Data.condAttrs[i].attriType == 17)
                {
                    if (RechargeUIData.Instance().vipLevel < _Data.condAttrs[i].attriValue)
                    {
                        mBuyDesc.text = TextIndex.SLOTMACHING_183_0 + _Data.condAttrs[i].attriValue + TextIndex.LIMITPROMOTION_69_0;
                    }
                    else
                    {
                        SetDescInfo();
                    }
                }
            }
        }
        else 
        {
            SetDescInfo();
        }
        

        // Name, count, icon, background and stars are set only when the goods id resolves.
        // Otherwise those widgets keep their earlier values.
        goods_base goods_info = DataManager.Instance().GetGoodsFromID(m_Datas.goodsItem.goodsId);
        if (goods_info != null)
        {
            //设置名字
            mGoodsName.text = goods_info.name;

            //设置物品数量
            if (m_Datas.goodsItem.num > 1)
            {
                mGoodsNum.text = m_Datas.goodsItem.num.ToString();
            }
            else
            {
                mGoodsNum.text = string.Empty;
            }

            //设置物品icon
            mGoodsIcon.spriteName = goods_info.imageId.ToString();

            //设置物品icon背景
            if (goods_info.goodsType == goods_type.goods_type_soul || goods_info.goodsType == goods_type.goods_type_equipchip)
            {
                mGoodsIconBg.spriteName = UtilTools.GetItemBGByQulity(goods_info.qualityType, true);
            }
            else
            {
                mGoodsIconBg.spriteName = UtilTools.GetItemBGByQulity(goods_info.qualityType, false);
            }

            //设置物品包含星星数量
            if (goods_info.goodsType == goods_type.goods_type_hero)
            {
                // Heroes show their star count from goods_Hero. All other goods pass 0.
                UtilTools.ResizeHeroStarNew(mGoodsStar, ((goods_Hero)goods_info).m_Star);
            }
            else
            {
                UtilTools.ResizeHeroStarNew(mGoodsStar, 0);
            }
        }

        // InitState has to run after SetDescInfo has set the counts, because it reads them to
        // choose the button style.
        InitState();
        FontState();
      
    }
    

    /// <summary>
    /// 点击领取按钮
    /// </summary>
    /// <param name="button"></param>
    private void OnClickGetReward(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        // Refreshed from the data before any diamond comparison.
        nowPrice = m_Datas.discountPrice;
        // Only the first condition of type 17 or 8 is evaluated, because the loop breaks after it.
        // If the conditions hold neither type, nothing is sent and no prompt appears.
        if (m_Datas.condAttrs.Count > 0)
        {
            for (int i = 0; i < m_Datas.condAttrs.Count; i++)
            {

                // VIP path: enough VIP level and diamonds sends the request, too few diamonds
                // opens the diamond prompt, and too low a VIP level opens the VIP prompt.
                if (m_Datas.condAttrs[i].attriType == 17)
                {
                    if (RechargeUIData.Instance().vipLevel >= m_Datas.condAttrs[i].attriValue)
                    {
                        if (HeroData.s_heroData.m_Diamond >= nowPrice)
                        {
                            if (mCurrentServerBuyNum > 0)
                            {
                                mCurrentServerBuyNum--;
                            }
                            // The per-player count drops locally only while a server cap exists
                            // and the data does not show it as sold out. For example, with
                            // serverLimitNum 50, curServerBuyNum 10 and a player count of 3, the
                            // count becomes 2.
                            if (mCurrentRoleBuyNum > 0 && m_Datas.serverLimitNum != 0 && (m_Datas.serverLimitNum - m_Datas.curServerBuyNum != 0))
                            {
                                mCurrentRoleBuyNum--;
                            }

                            MessageSendManager.Instance().SendProto1331(LimitPromotionDatasManager.Instance().CurrentActiveID, mGoodsId);
                            current = this;
                            ActivityManageData.Instance().IsUpdateListItem = false;
                        }
                        else
                        {
                            RewardDiamondPrompt();
                        }
                    }
                    else
                    {
                        RewardVIPPrompt();
                    }
                }

                if (m_Datas.condAttrs[i].attriType == 8)
                {
                    if (HeroData.s_heroData.m_Level >= m_Datas.condAttrs[i].attriValue)
                    {
                        if (HeroData.s_heroData.m_Diamond >= nowPrice)
                        {
                            if (mCurrentServerBuyNum > 0)
                            {
                                mCurrentServerBuyNum--;
                            }
                            if (mCurrentRoleBuyNum > 0 && m_Datas.serverLimitNum != 0 && (m_Datas.serverLimitNum - m_Datas.curServerBuyNum != 0))
                            {
                                mCurrentRoleBuyNum--;
                            }

                            MessageSendManager.Instance().SendProto1331(LimitPromotionDatasManager.Instance().CurrentActiveID, mGoodsId);
                            current = this;
                            ActivityManageData.Instance().IsUpdateListItem = false;
                        }
                        else
                        {
                            RewardDiamondPrompt();
                        }
                    }
                    else
                    {
                        // Below the required level the request is still sent, with no diamond
                        // check and no change to the local counts.
                        MessageSendManager.Instance().SendProto1331(LimitPromotionDatasManager.Instance().CurrentActiveID, mGoodsId);
                        current = this;
                        ActivityManageData.Instance().IsUpdateListItem = false;
                    }
                }

                if (m_Datas.condAttrs[i].attriType == 17 || m_Datas.condAttrs[i].attriType == 8)
                {
                    break;
                }
            }
        }
        else 
        { 
            if (HeroData.s_heroData.m_Diamond >= nowPrice)
            {
               
                if (mCurrentServerBuyNum > 0)
                {
                    mCurrentServerBuyNum--;
                }
                if (mCurrentRoleBuyNum > 0 && m_Datas.serverLimitNum != 0 && (m_Datas.serverLimitNum - m_Datas.curServerBuyNum != 0))
                {
                    mCurrentRoleBuyNum--;
                }

                MessageSendManager.Instance().SendProto1331(LimitPromotionDatasManager.Instance().CurrentActiveID, mGoodsId);
                current = this;
                ActivityManageData.Instance().IsUpdateListItem = false;
            }
            else
            {
                RewardDiamondPrompt();
            }
        }

        // The text and button are refreshed only when at least one local count is non-zero. When
        // both are 0 the previous text stays.
        if (mCurrentServerBuyNum != 0 || mCurrentRoleBuyNum != 0)
        {
            // Same three display forms as SetDescInfo. The server remaining figure here comes from
            // curServerBuyNum in the data, not from the local count that was just lowered.
            if (m_Datas.serverLimitNum > 0 && m_Datas.roleLimitNum>0)
            {
                int mServerBuyShow;
                mServerBuyShow = m_Datas.serverLimitNum - m_Datas.curServerBuyNum;
                if (mServerBuyShow < 0)
                {
                    mServerBuyShow = 0;
                }
                mServerBuyDesc.text = "(" + TextIndex.LIMITPROMOTION_55_0 + mServerBuyShow.ToString() + TextIndex.LIMITPROMOTION_55_1 + ")";
                if (mCurrentRoleBuyNum < 0)
                {
                    mCurrentRoleBuyNum = 0;
                }
                mBuyDesc.text = TextIndex.LIMITPROMOTION_60_0 + mCurrentRoleBuyNum + "/" + m_Datas.roleLimitNum;
            }
            else if (m_Datas.serverLimitNum > 0)
            {
                mBuyDesc.text = TextIndex.LIMITPROMOTION_56_0 + mCurrentServerBuyNum + "/" + m_Datas.serverLimitNum;
            }
            else if (m_Datas.roleLimitNum > 0)
            {
                if (mCurrentRoleBuyNum < 0)
                {
                    mCurrentRoleBuyNum = 0;
                }
                mBuyDesc.text = TextIndex.LIMITPROMOTION_60_0 + mCurrentRoleBuyNum + "/" + m_Datas.roleLimitNum;
            }
            InitState();
        }
        
    }

    /// <summary>
    /// 前往钻石储备
    /// </summary>
    private void RewardDiamondPrompt()
    {
        MainUIData.Instance().EnterDiamondPromptUI();
        
    }

    /// <summary>
    /// 前往VIP提升
    /// </summary>
    private void RewardVIPPrompt()
    {
        MainUIData.Instance().EnterVIPPromptUI();
    }

    /// <summary>
    /// 初始化领取按钮的状态
    /// </summary>
    private void InitState()
    {
        haveGet = false;
        nowPrice = m_Datas.discountPrice;

        // Because && binds tighter than ||, the button greys when any of these holds: a player cap
        // exists and is used up, the local server count is 0, or a server cap exists and
        // curServerBuyNum has reached it. For example, serverLimitNum 100 with curServerBuyNum 100
        // greys it. The label text is the same either way, and only the button style changes.
        if ((mCurrentRoleBuyNum == 0 && m_Datas.roleLimitNum != 0) || 
            mCurrentServerBuyNum == 0 || 
            m_Datas.serverLimitNum != 0 && (m_Datas.serverLimitNum - m_Datas.curServerBuyNum == 0))
        {
            haveGet = true;
        }
        
        if (haveGet)
        {
            mGetRewardLable.text = TextIndex.VIPPREFERPACKAGE_64_0;
            ActivityManageUI.ChangeButtonState(mGetReward, "button_hui");
        }
        else
        {
            mGetRewardLable.text = TextIndex.VIPPREFERPACKAGE_64_0;
            ActivityManageUI.ChangeButtonState(mGetReward, "buttonYellow");
        }
    }

    /// <summary>
    /// 初始化现价价钱是否可以黄色高亮及如果可黄色高亮下领取按钮状态
    /// </summary>
    private void FontState()
    {
        // Compares against discountPrice, so the price colour follows the player's current
        // diamonds each time SetInfo runs.
        if (HeroData.s_heroData.m_Diamond >= m_Datas.discountPrice)
        {
            mNowPriceLable.color = Color.white;
        }
        else
        {
            mNowPriceLable.color = Color.red;
        }
    }

    /// <summary>
    /// 设置描述，当前购买的数量
    /// </summary>
    private void SetDescInfo()
    {
        // A serverLimitNum of 0 means no cap and is stored as int.MaxValue. The role count starts
        // at roleLimitNum.
        mCurrentServerBuyNum = m_Datas.serverLimitNum;
        if (m_Datas.serverLimitNum == 0)
        {
            mCurrentServerBuyNum = int.MaxValue;
        }
        mCurrentRoleBuyNum = m_Datas.roleLimitNum;
        // For each bought-goods entry with this commodity id, the counts are recomputed from the
        // caps minus that entry's commodityNum. For example, roleLimitNum 5 and commodityNum 2
        // gives 3. With several matching entries, the last one decides, provided the earlier
        // result stayed above 0.
        if (LimitPromotionDatasManager.Instance().BuyedGoodsInfoList.Count != 0)//如果有购买物品根据id去设置可购买数量
        {
            for (int i = 0; i < LimitPromotionDatasManager.Instance().BuyedGoodsInfoList.Count; i++)
            {
                if (LimitPromotionDatasManager.Instance().BuyedGoodsInfoList[i].commodityId == mGoodsId)
                {
                    if (mCurrentServerBuyNum > 0 && m_Datas.serverLimitNum != 0)
                    {
                        mCurrentServerBuyNum = m_Datas.serverLimitNum - LimitPromotionDatasManager.Instance().BuyedGoodsInfoList[i].commodityNum;
                    }

                    // An uncapped player limit stays at 0, because the check requires a count
                    // above 0.
                    if (mCurrentRoleBuyNum > 0)
                    {
                        mCurrentRoleBuyNum = m_Datas.roleLimitNum - LimitPromotionDatasManager.Instance().BuyedGoodsInfoList[i].commodityNum;
                    }
                }
            }
        }

        // When both caps exist, the server remaining figure goes in mServerBuyDesc and the player
        // count in mBuyDesc. When only one cap exists, mBuyDesc shows that count against its
        // limit.
        if (m_Datas.serverLimitNum > 0 && m_Datas.roleLimitNum > 0)
        {
            int mServerBuyShow;
            mServerBuyShow = m_Datas.serverLimitNum - m_Datas.curServerBuyNum;
            if (mServerBuyShow < 0)
            {
                mServerBuyShow = 0;
            }
            mServerBuyDesc.text = "(" + TextIndex.LIMITPROMOTION_55_0 + mServerBuyShow.ToString() + TextIndex.LIMITPROMOTION_55_1 + ")";
            // Clamped for display only. For example, 6 bought against a cap of 5 gives -1, which
            // is shown as 0.
            if (mCurrentRoleBuyNum < 0)
            {
                mCurrentRoleBuyNum = 0;
            }
            mBuyDesc.text = TextIndex.LIMITPROMOTION_60_0 + mCurrentRoleBuyNum + "/" + m_Datas.roleLimitNum;
        }
        else if (m_Datas.serverLimitNum > 0)
        {
            mBuyDesc.text = TextIndex.LIMITPROMOTION_56_0 + mCurrentServerBuyNum + "/" + m_Datas.serverLimitNum;
        }
        else if (m_Datas.roleLimitNum > 0)
        {
            if (mCurrentRoleBuyNum < 0)
            {
                mCurrentRoleBuyNum = 0;
            }
            mBuyDesc.text = TextIndex.LIMITPROMOTION_60_0 + mCurrentRoleBuyNum + "/" + m_Datas.roleLimitNum;
        }
    }
}
