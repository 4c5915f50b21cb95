/*
 * Builds the reward entries shown in activity reward previews, and passes reward lists to the
 * reward confirmation window when a prize is claimed. Each GetPackageInfo overload clears the
 * shared DList and refills it from one kind of activity data through GetData, with attribute
 * rewards first and then item rewards. DList is the only state shared with the display side.
 * PackageManager.InitPackageDatas reads its count, and each PackageGoods takes and removes its
 * first entry, so a GetPackageInfo call has to come before the display is filled. GetGoodsRewards
 * overloads never touch DList; they pick the goods and attribute lists and pass them straight to
 * GainRewardsUI.
 */
using System;
using System.Collections.Generic;
using operate_active;
using common;

// 管理活动中的领取奖励界面
public class ActivityPackageManager
{
    /// <summary>
    /// Created lazily by the Instance getter, so every caller reads and writes the same DList
    /// through it.
    /// </summary>
    private static ActivityPackageManager _instance;
    /// <summary>
    /// Preview entries in display order. GetPackageInfo fills it, and PackageGoods.InitDatas drains
    /// it from the front, one entry per slot shown.
    /// </summary>
    public List<Datas> DList = new List<Datas>();
    public ActivityPackageManager()
    {
    }
    public static ActivityPackageManager Instance
    {
        get
        {
            // Created on first access, so the first reader of Instance gets an empty DList.
            if (_instance == null)
            {
                _instance = new ActivityPackageManager();
            }
            return _instance;
        }

    }
	// 服务器模块和其他活动的获得预览方法
    public void GetData(string _IconName, int _GoodsNum, string _GoodsName,string _GoodsDesc,
        string _Quality, int _goodsQuality,int _goodType, int _goodStar = 0)
    {

        // Appends one preview entry. Attribute rewards pass goodsQuality 0 and goodType -1, and
        // only hero goods pass a star count, so mGoodStar stays 0 for everything else.
        Datas _Datas = new Datas();
        _Datas.mIconName = _IconName;
        _Datas.mGoodsNum = _GoodsNum;
        _Datas.mGoodsName = _GoodsName;
        _Datas.mGoodsDesc = _GoodsDesc;
        _Datas.mQuality = _Quality;
        _Datas.mGoodsQuality = _goodsQuality;
        _Datas.mGoodType = _goodType;
        _Datas.mGoodStar = _goodStar ;
        // Appended at the end, so entries keep the order in which the GetPackageInfo loops visit
        // them.
        DList.Add(_Datas);
    }
    #region 1300
    // 活动预览
    public void GetPackageInfo(List<OperateAwardItem> il,int key)
    {
        // Cleared first so a preview never mixes with entries left over from an earlier one,
        // including entries the display did not consume because it shows at most six.
        DList.Clear();
        goods_base _Goods = new goods_base();

        // Every entry whose condValue equals key contributes, so two entries with the same
        // condValue both land in DList, one after the other.
        for (int i = 0; i < il.Count; i++)
        {
            if (il[i].condValue == key)
            {
                // A null attribute list skips the whole entry, item rewards included, because
                // continue jumps past the goods loop below. An empty but non-null list still lets
                // the goods through.
                if (il[i].attrList == null)
                {
                    continue ;
                }
				// 属性奖励
                if (il[i].attrList.Count > 0)
                {
                    for (int j = 0; j < il[i].attrList.Count; j++)
                    {
                        // Attribute rewards have no goods record. The icon and name come from the
                        // attribute type, the description is the type's name plus a fixed text,
                        // and the quality field holds what GetHeadPriceByCount returns for that
                        // type and amount.
                        GetData(UtilTools.GetPriceIconByType(il[i].attrList[j].attriType), il[i].attrList[j].attriValue
                        , UtilTools.GetPriceTip(il[i].attrList[j].attriType), UtilTools.GetPriceTip(il[i].attrList[j].attriType)
                        + TextIndex.ACTIVITYPACKAGEMANAGER_61_0,
                        UtilTools.GetHeadPriceByCount(il[i].attrList[j].attriType, il[i].attrList[j].attriValue), 0, -1);
                    }
                }

                if (il[i].goodsList == null)
                {
                    continue ;
                }
				// 物品奖励
                if (il[i].goodsList.Count > 0)
                {
                    for (int k = 0; k < il[i].goodsList.Count; k++)
                    {
                        // Goods are looked up by id. An id with no record is dropped without
                        // notice, so DList can hold fewer entries than the entry lists goods.
                        _Goods = DataManager.Instance().GetGoodsFromID(il[i].goodsList[k].goodsId);
                        if (_Goods != null)
                        {
                            // The goods image id, turned into a string, becomes the sprite name.
                            // The background is picked from quality and goods type.
                            GetData(_Goods.imageId.ToString(), il[i].goodsList[k].num, _Goods.name,
                                _Goods.desc,
                                UtilTools.GetItemBGByQulity(_Goods.qualityType, _Goods.goodsType), _Goods.qualityType, (int)_Goods.goodsType);
                        }
                    }
                }
            }
        }
    }
	// 赠送月卡
    public void GetPackageInfo(OperateAwardItem il)
    {
        // Unlike the keyed overloads, this one checks each list for null on its own, so a null
        // attribute list does not hide the item rewards.
        DList.Clear();
        goods_base _Goods = new goods_base();

		// 属性奖励
        if (il.attrList != null && il.attrList.Count > 0)
        {
            for (int i = 0; i < il.attrList.Count; i++)
            {
                GetData(UtilTools.GetPriceIconByType(il.attrList[i].attriType), il.attrList[i].attriValue
                , UtilTools.GetPriceTip(il.attrList[i].attriType), UtilTools.GetPriceTip(il.attrList[i].attriType)
                + TextIndex.ACTIVITYPACKAGEMANAGER_61_0,
                UtilTools.GetHeadPriceByCount(il.attrList[i].attriType, il.attrList[i].attriValue), 0, -1);
            }
        }

		// 物品奖励
        if (il.goodsList != null && il.goodsList.Count > 0)
        {
            for (int j = 0; j < il.goodsList.Count; j++)
            {
                _Goods = DataManager.Instance().GetGoodsFromID(il.goodsList[j].goodsId);
                if (_Goods != null)
                {
					// Hero goods also carry a star count, read by casting to goods_Hero. Other
					// goods keep the default of 0 stars.
					if(_Goods.goodsType == goods_type.goods_type_hero)
					{
						GetData(_Goods.imageId.ToString(), il.goodsList[j].num, _Goods.name,
                            _Goods.desc,
                            UtilTools.GetItemBGByQulity(_Goods.qualityType, _Goods.goodsType), _Goods.qualityType, (int)_Goods.goodsType,
							((goods_Hero)_Goods).m_Star);
					}
					else
					{
                    	GetData(_Goods.imageId.ToString(), il.goodsList[j].num, _Goods.name,
                            _Goods.desc,
                            UtilTools.GetItemBGByQulity(_Goods.qualityType, _Goods.goodsType), _Goods.qualityType, (int)_Goods.goodsType);	
					}						
                }
            }
        }
    }
    #endregion

    #region 1060
	// 兑换活动预览
    public void GetPackageInfo(IOperateExchangeItem ir, int activityId, string key)
    {        
        // Entries are matched by comparing their condDesc text with key. The claim overload for
        // exchange data matches on lay instead.
        DList.Clear();
        List<OperateExchangeItem> or = ir.GetOperateExchangeItem(activityId);
        goods_base _Goods = new goods_base();
        for (int i = 0; i < or.Count; i++)
        {
            if (or[i].condDesc.Equals(key))
            {               
                // Same skip rule as the 1300 preview: a null attribute list also drops this
                // entry's goods.
                if (or[i].rewardAttriList == null)
                {
                    continue ;
                }
				// 属性奖励
                if (or[i].rewardAttriList.Count > 0)
                {
                    for (int j = 0; j < or[i].rewardAttriList.Count; j++)
                    {
                        GetData(UtilTools.GetPriceIconByType(or[i].rewardAttriList[j].attriType), or[i].rewardAttriList[j].attriValue
                        , UtilTools.GetPriceTip(or[i].rewardAttriList[j].attriType), UtilTools.GetPriceTip(or[i].rewardAttriList[j].attriType)
                        + TextIndex.ACTIVITYPACKAGEMANAGER_61_0,
                        UtilTools.GetHeadPriceByCount(or[i].rewardAttriList[j].attriType, or[i].rewardAttriList[j].attriValue), 0, -1);
                    }
                }

                if (or[i].rewardGoodsList == null)
                {
                    continue ;
                }
				// 物品奖励
                if (or[i].rewardGoodsList.Count > 0)
                {
                    for (int k = 0; k < or[i].rewardGoodsList.Count; k++)
                    {
                        _Goods = DataManager.Instance().GetGoodsFromID(or[i].rewardGoodsList[k].goodsId);
                        if (_Goods != null)
                        {
                            GetData(_Goods.imageId.ToString(), or[i].rewardGoodsList[k].num, _Goods.name,
                                _Goods.desc,
                                UtilTools.GetItemBGByQulity(_Goods.qualityType, _Goods.goodsType), _Goods.qualityType, (int)_Goods.goodsType);
                        }
                    }
                }
            }
        }
    }
    #endregion

    #region 1110
	// 折扣活动预览
    public void GetPackageInfo(List<OperateDiscountItem> ir, int activityId, int index)
    {
        // Entries are matched on index. activityId is not read in this overload.
        DList.Clear();
        List<OperateDiscountItem> or = ir;
        goods_base _Goods = new goods_base();
        for (int i = 0; i < or.Count; i++)
        {
            if (or[i].index.Equals(index))
            {
                if (or[i].rewardAttriList == null)
                {
					// The entry is logged and skipped, and as above, its goods are skipped with
					// it.
					UnityEngine.Debug.LogError("rewardType is null");
                    continue ;
                }
				// 属性奖励
                if (or[i].rewardAttriList.Count > 0)
                {
                    for (int j = 0; j < or[i].rewardAttriList.Count; j++)
                    {
                        GetData(UtilTools.GetPriceIconByType(or[i].rewardAttriList[j].attriType), or[i].rewardAttriList[j].attriValue
                        , UtilTools.GetPriceTip(or[i].rewardAttriList[j].attriType), UtilTools.GetPriceTip(or[i].rewardAttriList[j].attriType)
                        + TextIndex.ACTIVITYPACKAGEMANAGER_61_0,
                        UtilTools.GetHeadPriceByCount(or[i].rewardAttriList[j].attriType, or[i].rewardAttriList[j].attriValue), 0, -1);
                    }
                }

                if (or[i].rewardGoodsList == null)
                {
					UnityEngine.Debug.LogError("goodsId is null");
                    continue ;
                }
				// 物品奖励
                if (or[i].rewardGoodsList.Count > 0)
                {
                    for (int k = 0; k < or[i].rewardGoodsList.Count; k++)
                    {
                        _Goods = DataManager.Instance().GetGoodsFromID(or[i].rewardGoodsList[k].goodsId);
                        if (_Goods != null)
                        {
                            GetData(_Goods.imageId.ToString(), or[i].rewardGoodsList[k].num, _Goods.name,
                                _Goods.desc,
                                UtilTools.GetItemBGByQulity(_Goods.qualityType, _Goods.goodsType), _Goods.qualityType, (int)_Goods.goodsType);
                        }
                    }
                }

            }
        }
    }
    #endregion

    #region 1100
	// 服务器目标活动预览
    public void GetPackageInfo(List<TargetCondItem> data)
    {
        // Every condition's rewards are shown at once, with no index filter, so the preview lists
        // all entries' rewards in list order.
        DList.Clear();
        goods_base _Goods = new goods_base();
		
		// 服务器目标活动的第一种预览方式，不用预览索引
        for (int i = 0; i < data.Count; i++)
        {
            // A null attribute list drops this condition's goods too.
            if (data[i].attrItems == null)
            {
                continue ;
            }
			// 属性奖励
            if (data[i].attrItems.Count > 0)
            {
                for (int j = 0; j < data[i].attrItems.Count; j++)
                {
                    GetData(UtilTools.GetPriceIconByType(data[i].attrItems[j].attriType), data[i].attrItems[j].attriValue
                    , UtilTools.GetPriceTip(data[i].attrItems[j].attriType), UtilTools.GetPriceTip(data[i].attrItems[j].attriType)
                    + TextIndex.ACTIVITYPACKAGEMANAGER_61_0,
                    UtilTools.GetHeadPriceByCount(data[i].attrItems[j].attriType, data[i].attrItems[j].attriValue), 0, -1);
                }
            }

            if (data[i].goodsItems == null)
            {
                continue ;
            }
			// 物品奖励
            if (data[i].goodsItems.Count > 0)
            {
                for (int k = 0; k < data[i].goodsItems.Count; k++)
                {
                    // Hero goods get no star count in this overload; only the indexed overload
                    // below passes m_Star.
                    _Goods = DataManager.Instance().GetGoodsFromID(data[i].goodsItems[k].goodsId);
                    if (_Goods != null)
                    {
                        GetData(_Goods.imageId.ToString(), data[i].goodsItems[k].num, _Goods.name, _Goods.desc,
                            UtilTools.GetItemBGByQulity(_Goods.qualityType, _Goods.goodsType), _Goods.qualityType, (int)_Goods.goodsType);
                    }
                }
            }
        }
    }

    public void GetPackageInfo(List<TargetCondItem> data,int index)
    {
        // Works like the overload above, but only for entries whose condIndex equals index, and
        // hero goods keep their star count here.
        DList.Clear();
        goods_base _Goods = new goods_base();

        for (int i = 0; i < data.Count; i++)
        {
            if (index == data[i].condIndex)
            {
                if (data[i].attrItems == null)
                {
                    continue;
                }
                if (data[i].attrItems.Count > 0)
                {
                    for (int j = 0; j < data[i].attrItems.Count; j++)
                    {
                        GetData(UtilTools.GetPriceIconByType(data[i].attrItems[j].attriType), data[i].attrItems[j].attriValue
                        , UtilTools.GetPriceTip(data[i].attrItems[j].attriType), UtilTools.GetPriceTip(data[i].attrItems[j].attriType)
                        + TextIndex.ACTIVITYPACKAGEMANAGER_61_0,
                        UtilTools.GetHeadPriceByCount(data[i].attrItems[j].attriType, data[i].attrItems[j].attriValue), 0, -1);
                    }
                }

                if (data[i].goodsItems == null)
                {
                    continue;
                }
                if (data[i].goodsItems.Count > 0)
                {
                    for (int k = 0; k < data[i].goodsItems.Count; k++)
                    {
                        _Goods = DataManager.Instance().GetGoodsFromID(data[i].goodsItems[k].goodsId);
                        if (_Goods != null)
                        {
							// 英雄预览
							if(_Goods.goodsType == goods_type.goods_type_hero)
							{
								GetData(_Goods.imageId.ToString(), data[i].goodsItems[k].num, _Goods.name,
                            	_Goods.desc,
                            	UtilTools.GetItemBGByQulity(_Goods.qualityType, _Goods.goodsType), _Goods.qualityType, 
								(int)_Goods.goodsType, ((goods_Hero)_Goods).m_Star);
							}
							else
							{
								GetData(_Goods.imageId.ToString(), data[i].goodsItems[k].num, _Goods.name,
                            	_Goods.desc,
                            	UtilTools.GetItemBGByQulity(_Goods.qualityType, _Goods.goodsType), _Goods.qualityType, (int)_Goods.goodsType);
							}
                        }
                    }
                }
            }
        }
    }
    #endregion

	#region 领取奖励
    /// <summary>
    /// Claims do not use DList. They collect the raw lists of the matching entry and let
    /// GainRewardsUI show them, with no close callback.
    /// </summary>
    public void GetGoodsRewards(List<OperateAwardItem> il, int key)
    {
        List<GoodsItem> _GoodList = null;
        List<AttriTypeValueItem> _AttriValueList = null;

        for (int i = 0; i < il.Count; i++)
        {
            // If several entries match key, later ones overwrite earlier ones, each list only when
            // it is non-null. Example: entry A (goods G, attributes null) followed by entry B
            // (goods null, attributes X) gives goods G with attributes X.
            if (il[i].condValue == key)
            {
                if (il[i].goodsList != null)
                {
                    _GoodList = il[i].goodsList;
                }
                if (il[i].attrList != null)
                {
                    _AttriValueList = il[i].attrList;
                }
            }
        }
        // Either list may still be null here, for example when no entry matched key, and nulls are
        // passed on as they are.
        GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(_GoodList, _AttriValueList, null, true);
    }
    // 赠送月卡
    public void GetGoodsRewards(OperateAwardItem il)
    {
        List<GoodsItem> _GoodList = null;
        List<AttriTypeValueItem> _AttriValueList = null;

        if (il.goodsList != null)
        {
            _GoodList = il.goodsList;
        }
        if (il.attrList != null)
        {
            _AttriValueList = il.attrList;
        }
        // The month card claim passes FirstPayUIData's CloseFirstUI as the callback, the only
        // claim here that passes one.
        GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(_GoodList, _AttriValueList, FirstPayUIData.Instance().CloseFirstUI, true);
    }

    public void GetGoodsRewards(IOperateExchangeItem ir, int activityId, int key)
    {
        List<GoodsItem> _GoodList = null;
        List<AttriTypeValueItem> _AttriValueList = null;
        List<OperateExchangeItem> or = ir.GetOperateExchangeItem(activityId);

        for (int i = 0; i < or.Count; i++)
        {
            // Matched on lay, not on the condDesc text that the exchange preview uses.
            if (or[i].lay == key)
            {
                if (or[i].rewardGoodsList != null)
                {
                    _GoodList = or[i].rewardGoodsList;
                }
                if (or[i].rewardAttriList != null)
                {
                    _AttriValueList = or[i].rewardAttriList;
                }
            }
        }
        GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(_GoodList, _AttriValueList, null, true);
    }

    /// <summary>
    /// A single condition is passed in, so no matching is done, and a null list is passed on as
    /// null.
    /// </summary>
    public void GetGoodsRewards(TargetCondItem data)
    {
        List<GoodsItem> _GoodList = null;
        List<AttriTypeValueItem> _AttriValueList = null;

        if (data.goodsItems != null)
        {
            _GoodList = data.goodsItems;
        }
        if (data.attrItems != null)
        {
            _AttriValueList = data.attrItems;
        }
        GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(_GoodList, _AttriValueList, null, true);
    }

    /// <summary>
    /// Same as the condition claim, for one discount entry.
    /// </summary>
    public void GetGoodsRewards(OperateDiscountItem data)
    {
        List<GoodsItem> _GoodList = null;
        List<AttriTypeValueItem> _AttriValueList = null;

        if (data.rewardGoodsList != null)
        {
            _GoodList = data.rewardGoodsList;
        }
        if (data.rewardAttriList != null)
        {
            _AttriValueList = data.rewardAttriList;
        }
        GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(_GoodList, _AttriValueList, null, true);
    }
	#endregion
}
