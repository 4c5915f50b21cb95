/*
 * Holds the lucky-wheel state shared with ZhuanPanUI through a lazily created singleton: the
 * detail message mData, the slot components, the ids won by the last spin and the index of the
 * slot a single spin stops on. The spin and refresh reply handlers write into this state and raise
 * flags (1,0) and (4,0) through Flagable. ZhuanPanUI.Update polls those flags, so the panel
 * redraws on its next frame rather than inside the handler.
 */
using System.Collections.Generic;
using UnityEngine;
using common;
using operate_active;

public class ZhuanPanUIData : Flagable
{
    public operate_active.C1348_LuckWheelDetailRespMessage mData;
    //最终停止的物品索引
    public int mEndIndex;
    public List<ZhuanPanGoodsItem> mGoodsList = new List<ZhuanPanGoodsItem>();
    public List<int> mGetGoodsList = new List<int>();
    
    private static ZhuanPanUIData _instance;
    public ZhuanPanUIData()
    { 
        
    }
    
    public static ZhuanPanUIData Instance()
    {
        if (_instance == null)
        {
            _instance = new ZhuanPanUIData();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(ZhuanPanUIData) + " as singleton!");
            }
        }
        return _instance;
    }

    //显示获得物品扫光界面
    public void SetShowGetGoods()
    {
        // Each slot whose id appears in mGetGoodsList adds one reward per match. Type 0 slots
        // become goods entries built from value and num, and other types become attribute entries;
        // e.g. won ids [5, 5] add the id-5 slot twice. Both lists go to the rewards panel in one
        // call.
        List<GoodsItem> goodsItemList = new List<GoodsItem>();
        List<common.AttriTypeValueItem> attriList = new List<common.AttriTypeValueItem>();
        for (int i = 0; i < mGoodsList.Count; i++)
        {
            for (int j = 0; j < mGetGoodsList.Count; j++)
            {
                if (mGoodsList[i].mData.id == mGetGoodsList[j])
                {
                    if (mGoodsList.Count == 1)
                    {
                        mGoodsList[i].SetSelect();
                        mEndIndex = i;
                    }
                    if (mGoodsList[i].mData.type == 0)
                    {
                        GoodsItem item = new GoodsItem();
                        item.goodsId = mGoodsList[i].mData.value;
                        item.num = mGoodsList[i].mData.num;
                        goodsItemList.Add(item);
                    }
                    else
                    {
                        common.AttriTypeValueItem item = new common.AttriTypeValueItem();
                        item.attriType = mGoodsList[i].mData.value;
                        item.attriValue = mGoodsList[i].mData.num;
                        attriList.Add(item);
                    }  
                }
            }
        }
        GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(goodsItemList, attriList, null,true);
    }


    public void OnMessage1349(MessageObject Obj)
    {
        C1349_LuckWheelTurnRespMessage data = (C1349_LuckWheelTurnRespMessage)Obj.Obj;
        // The list is cleared first, so a failed spin leaves it empty, which makes ZhuanPanUI hide
        // the mover.
        mGetGoodsList.Clear();
        if (data.result == 1)
        {
            mData.freeCdTime = data.freeCdTime;
            mData.surplusFreeNum = data.remainFreeNum;
            for (int i = 0; i < data.gainIds.Count;i++)
            {
                mGetGoodsList.Add(data.gainIds[i]);
            }
            // A single won id is left for ZhuanPanUI to animate, while several ids open the
            // rewards panel here at once.
            if (mGetGoodsList.Count == 1)
            {
            }
            else
            {
                SetShowGetGoods();
            }
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(data.info, new Vector3(0, -0.5f, 0), Color.red);
        }
        // The flag is raised for success and failure alike, so the panel reacts to every reply.
        SetFlag(1, 0);
    }

    public void OnMessage1439(MessageObject Obj)
    { 
        C1439_LuckWheelRefreshRespMessage data = (C1439_LuckWheelRefreshRespMessage)Obj.Obj;
        if (data.result == 1)
        {
            mData.refreshCost = data.refreshGoldMoney;
            // Slot items are replaced in place on mData, so ZhuanPanUI reads the new list when it
            // handles flag (4,0). A failed refresh shows the server text and raises no flag.
            mData.gainItems.Clear();
            for (int i = 0; i < data.gainItems.Count; i++)
            {
                mData.gainItems.Add(data.gainItems[i]);
            }
            SetFlag(4, 0);
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(data.info, new Vector3(0, -0.5f, 0), Color.red);
        }
    }
}
