/*
 * Holds the gold miner game's state as a lazily created singleton. Init parses a binary prop table
 * into data. The 0931 panel reply clears the collected-item list and takes the server's goods
 * list, and the id of that list's first entry becomes goodsId.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;

/// <summary> data of the guild treasure hunt (gold miner) game </summary>
public class GoldenMinerData
{
    private static GoldenMinerData _instance;

    public List<GoldenMinerProp> data = new List<GoldenMinerProp>();
    //保存发给服务端，用于记录玩家获取的道具
    public List<goldenminer.GoldenMinerItem> gmDataList = new List<goldenminer.GoldenMinerItem>();
    //本局可挖到的宝箱(id, 已挖数量, 上限)
    public List<goldenminer.GoldenMinerItem> goodsList = new List<goldenminer.GoldenMinerItem>();
    //宝箱的物品id
    public int goodsId;

    public static GoldenMinerData Instance()
    {
        if (_instance == null)
        {
            _instance = Activator.CreateInstance<GoldenMinerData>();
        }
        return _instance;
    }

    public void Init(TextAsset _Txt)
    {
        MemoryStream ms = null;
        BinaryReader br = null;
        try
        {
            ms = new MemoryStream(_Txt.bytes);
            br = new BinaryReader(ms);
            data.Clear();
            // Layout: a 16-bit count, then for each prop a 16-bit id, a 32-bit attrValue and a
            // 32-bit goodsNum, ten bytes per prop. For example, a count of 2 means 22 bytes in
            // all; a count of zero or less reads no rows.
            int count = br.ReadInt16();
            for (int i = 0; i < count; i++)
            {
                GoldenMinerProp dt = new GoldenMinerProp();
                dt.id = br.ReadInt16();
                dt.attrValue = br.ReadInt32();
                dt.goodsNum = br.ReadInt32();
                data.Add(dt);
            }
            br.Close();
            ms.Close();
        }
        catch (IOException)
        {
            // A short file throws EndOfStreamException, which is an IOException and lands here;
            // data then keeps the rows that were read before it.
            Debug.Log("Read GoldenMiner bytesFiles ERROR");
        }
    }

    public void OnMessage0931(MessageObject Obj)
    {
        goldenminer.C0931_GoldenMinerPanelRespMessage msg = (goldenminer.C0931_GoldenMinerPanelRespMessage)Obj.Obj;
        gmDataList.Clear();
        goodsList = msg.goodsList;
        // With an empty list, goodsId keeps whatever value it had before.
        if (goodsList.Count > 0)
        {
            goodsId = goodsList[0].id;
        }
    }
}
