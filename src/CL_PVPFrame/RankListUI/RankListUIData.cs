/*
 * Holds the state behind a ranking screen and turns it into rows. Static table loaders call the
 * two Write functions once per cell to fill shared DataManager staging records. RefreshList
 * rebuilds m_pPlayerList from a rank response and looks up the board's RankType. RefreshDetail
 * caches one lineup per role in m_pPlayerDetails. NotifyInitRankPlayerUI is called once per row
 * GameObject; it uses the running m_pPlayerUICount as the index into m_pPlayerList, so rows bind
 * to entries in the order they are created.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// Values are cast straight from the integer type column of the rank table, so the declaration
/// order must match the numbers stored there.
/// </summary>
public enum RankType
{
    Normal,	//一般的成员列表
    ZongZhanBao,	//总战 
    DayZhanBao,		//日战
    Union,		//工会
	TreaHunter,	 //宝猎
	ChaosArena,  //元素宝猎
	BestHero,	//最强英雄
	ComicRank,	//本子排名
	ComicLikes,	//本子点赞   
	Score,		//战力
	Star,		//星数
	ZhanLi,		//战力排行
};


/// <summary>
/// Used as a lazily created singleton reached through Instance(); NotifyInitRankPlayerUI reads its
/// own list and type through Instance() as well.
/// </summary>
public class RankListUIData : Flagable
{
    private static RankListUIData _instance = null;
    public static RankListUIData Instance()
    {
        if (_instance == null)
        {
            _instance = new RankListUIData();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(RankListUIData) + " as singleton!");
            }
        }
        return _instance;
    }

    public UITable m_pContents = null;
    public RankListUI m_pRankListUI = null;
    /// <summary>
    /// Post-incremented by every NotifyInitRankPlayerUI call and used as that row's list index;
    /// nothing in this class resets it, so whoever rebuilds the rows sets the starting index.
    /// </summary>
    public int m_pPlayerUICount = 0; //item计数
    //============= Score && PlayerList =============
    public int m_MyRank = -1;								//玩家当前排名
    /// <summary>
    /// Replaced by the rankId of each list response; 3 is only the value before the first response
    /// arrives.
    /// </summary>
    public int m_curRankID = 3; //当前排行ID
    public string m_CurData = string.Empty;					//当前分数
    public RankType m_nRankType = RankType.Normal;			//当前排行类型
    public string m_curRankKey = string.Empty;
    //===============================================
    public List<RankItem> m_pPlayerList = new List<RankItem>();    //ranking list
    /// <summary>
    /// Keyed by the roleId of detail responses and matched through the Hashtable's Equals lookup;
    /// RefreshList empties it whenever a new board arrives.
    /// </summary>
    public Hashtable m_pPlayerDetails = new Hashtable();            //detail list比较特殊，需要用key进行匹配
    public int m_bRefrehChaintTick = 0;
    //===============================================

    //=============  TOOLS ==========================
    //静态表读取excel专用方法
    public void WriteDataToRankListItem_Funcntion(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        // Each call stores one cell of the current row into the shared DataManager.m_RankListItem;
        // the column index picks the field and whether the integer or string argument is used, and
        // unknown columns are ignored.
        switch (m_Index)
        {
            case 0:
                DataManager.m_RankListItem.id = m_Init;
                break;
            case 1:
                DataManager.m_RankListItem.name = m_String;
                break;
            case 2:
                DataManager.m_RankListItem.type = m_Init;
                break;
            case 3:
                DataManager.m_RankListItem.count = m_Init;
                break;
            case 4:
                DataManager.m_RankListItem.desc = m_String;
                break;
            case 5:
                DataManager.m_RankListItem.tips = m_String;
                break;
            case 6:
                DataManager.m_RankListItem.tips2 = m_String;
                break;
            default:
                break;
        }
    }
    //静态表读取excel专用方法
    public void WriteDataToRankListGroup_Funcntion(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        // Works like the item loader but fills DataManager.m_RankListGroup, whose fourth column is
        // a comma separated id list.
        switch (m_Index)
        {
            case 0:
                DataManager.m_RankListGroup.id = m_Init;
                break;
            case 1:
                DataManager.m_RankListGroup.name = m_String;
                break;
            case 2:
                DataManager.m_RankListGroup.name1 = m_String;
                break; 
            case 3:
                // For example "3,5,7" becomes {3, 5, 7}; a piece that is not an integer, such as
                // one left by a trailing comma, makes int.Parse throw and aborts the row.
                string[] itmes = m_String.Split(',');

                DataManager.m_RankListGroup.items = new int[itmes.Length];
                int index = 0; 
                foreach (string str in itmes)
                {
                    DataManager.m_RankListGroup.items[index]= int.Parse(str);
                    index++;
                }
                break; 
            default:
                break;
        }
    }
    //用于ranklist界面的刷新
    public void RefreshList(rank.C1100_RankBaseInfoRespMessage pMsg)
    {
        m_curRankID = pMsg.rankId;

        // If the id has no table row, the cast yields null and m_nRankType keeps the previous
        // board's type.
        rank_list_item rankListItem = (rank_list_item)DataManager.s_RankListItems[m_curRankID];

        if (rankListItem != null)
        {
            m_nRankType = (RankType)rankListItem.type;
        }

        m_MyRank = pMsg.selfRank;
        m_CurData = pMsg.curValue;
        // Both collections are cleared, so details cached for the previous board are dropped
        // together with its rows.
        m_pPlayerList.Clear();
        m_pPlayerDetails.Clear();

        int itemCount = pMsg.rankBaseItemList.Count;

        for (int i = 0; i < itemCount; i++)
        {
            RankItem tempItem = new RankItem();

            // The generic data1 to data5 slots map in order to head sprite, frame sprite, level,
            // name and score; data6 to data9 are kept raw and parsed only when the row is drawn.
            tempItem.rankID = pMsg.rankBaseItemList[i].rank;
            tempItem.head = pMsg.rankBaseItemList[i].data1;
            tempItem.headKuang = pMsg.rankBaseItemList[i].data2;
            tempItem.level = pMsg.rankBaseItemList[i].data3;
            tempItem.name = pMsg.rankBaseItemList[i].data4;
            tempItem.data = pMsg.rankBaseItemList[i].data5;
            tempItem.key = pMsg.rankBaseItemList[i].key;
            tempItem.vipLevel = pMsg.rankBaseItemList[i].vipLevel;
            tempItem.data6 = pMsg.rankBaseItemList[i].data6;
            tempItem.data7 = pMsg.rankBaseItemList[i].data7;
            tempItem.data8 = pMsg.rankBaseItemList[i].data8;
            tempItem.data9 = pMsg.rankBaseItemList[i].data9;

            m_pPlayerList.Add(tempItem);
        }

        //刷新完列表后清除rank刷新位，以便下次可以刷新
        SetFlag(8, false);
    }
    //点击左方图标列表后排行榜物品信息刷新 
    public void RefreshDetail(rank.C1102_RankDetailRoleInfoRespMessage pMsg)
    {
        RankItemDetail theDetail = null;

        // An existing entry is reused and its lineup cleared, so a repeated response for the same
        // role replaces its heroes instead of adding to them.
        if (m_pPlayerDetails[pMsg.roleId] != null)
        {
            theDetail = (RankItemDetail)m_pPlayerDetails[pMsg.roleId];
            theDetail.m_pRankPlayerLineUP.Clear();
        }
        else
        {
            theDetail = new RankItemDetail();
            m_pPlayerDetails[pMsg.roleId] = theDetail;
        }




        theDetail.m_key = pMsg.roleId;

        for (int i = 0; i < pMsg.heroItemList.Count; i++)
        {
            // One lineup entry is built per hero in the response, with equip and skill arrays
            // sized to that hero's own counts.
            ArenaPlayerLineUp pLineUpInfo = new ArenaPlayerLineUp();

            pLineUpInfo.Id = pMsg.heroItemList[i].heroTid;
            pLineUpInfo.InstanceId = pMsg.heroItemList[i].heroId;
            pLineUpInfo.Level = pMsg.heroItemList[i].level;
            pLineUpInfo.Quality = pMsg.heroItemList[i].quality;
            pLineUpInfo.LineUpPos = pMsg.heroItemList[i].lineupPos;
            pLineUpInfo.Star = pMsg.heroItemList[i].star;

            //装备
            pLineUpInfo.Equips = new MHeroEquipItem[pMsg.heroItemList[i].equipItems.Count];
            for (int j = 0; j < pMsg.heroItemList[i].equipItems.Count; j++)
            {
                pLineUpInfo.Equips[j] = new MHeroEquipItem();

                pLineUpInfo.Equips[j].level = pMsg.heroItemList[i].equipItems[j].strengthLevel;
                pLineUpInfo.Equips[j].star = pMsg.heroItemList[i].equipItems[j].star;
                pLineUpInfo.Equips[j].qulity = pMsg.heroItemList[i].equipItems[j].quality;
            }

            //技能
            pLineUpInfo.Skills = new MyHeroSkillItem[pMsg.heroItemList[i].skillItems.Count];
            for (int j = 0; j < pMsg.heroItemList[i].skillItems.Count; j++)
            {
                pLineUpInfo.Skills[j] = new MyHeroSkillItem();

                pLineUpInfo.Skills[j].skillId = pMsg.heroItemList[i].skillItems[j].skillId;
                pLineUpInfo.Skills[j].level = pMsg.heroItemList[i].skillItems[j].level;
            }

            //刻印信息
            pLineUpInfo.Glyphs = ArenaUIData.SetLineUpGlyphInfo(pMsg.heroItemList[i].glyphsList);

            theDetail.m_pRankPlayerLineUP.Add(pLineUpInfo);
        }

        theDetail.m_FightCount = pMsg.combat;

        // Clears flag 64 once the detail is stored, in the same way RefreshList clears flag 8
        // after the list.
        SetFlag(64, false);
    }
    //初始化rank游戏对象
    public void NotifyInitRankPlayerUI(GameObject _IItem)
    {
        // Takes the current count as this row's index and then advances the counter; for example,
        // the third call binds entry 2.
        int mFinalUICount = m_pPlayerUICount++;
        _IItem.transform.parent = m_pContents.transform;

        UtilTools.InitGameObject(_IItem);

        RankItemUI mRankItemUI = _IItem.AddComponent<RankItemUI>();
        
        // The 10000 offset gives every name the same digit count for the first 90000 rows, so the
        // names sort as strings in creation order ("10002" before "10010").
        _IItem.name = (10000 + mFinalUICount).ToString();

        // A reposition is requested, and the table is switched off and on again so its enable
        // handling runs for the new child.
        m_pContents.repositionNow = true;
        m_pContents.enabled = false;
        m_pContents.enabled = true;
        //刷新item项
        mRankItemUI.m_pPlayerIco = _IItem.transform.FindChild("Head").gameObject.GetComponent<UISprite>();
        mRankItemUI.m_pPlayerQuality = mRankItemUI.m_pPlayerIco.gameObject.transform.FindChild("Sprite").gameObject.GetComponent<UISprite>();
        mRankItemUI.m_pPlayerName = _IItem.transform.FindChild("Name").gameObject.GetComponent<UILabel>();
        mRankItemUI.m_pPlayerLevel = mRankItemUI.m_pPlayerName.transform.FindChild("Level").gameObject.GetComponent<UILabel>();
        mRankItemUI.m_pPlayerVip = mRankItemUI.m_pPlayerName.transform.FindChild("Vip").gameObject.GetComponent<UILabel>();
        mRankItemUI.m_pPlayerScore = _IItem.transform.FindChild("Score").gameObject.GetComponent<UILabel>();
        mRankItemUI.m_pPlayerRecord = _IItem.transform.FindChild("Record").gameObject.GetComponent<UILabel>();
        mRankItemUI.m_pPlayerUnion = _IItem.transform.FindChild("Union").GetComponent<UISprite>();
        mRankItemUI.m_pPlayerHero = _IItem.transform.FindChild("Hero").gameObject;
        mRankItemUI.m_pPlayerHeroStar = mRankItemUI.m_pPlayerHero.transform.FindChild("Star").gameObject;
        mRankItemUI.m_pPlayerHeroIcon = mRankItemUI.m_pPlayerHero.transform.FindChild("Icon").GetComponent<UISprite>();
        mRankItemUI.m_pPlayerHeroQuality = mRankItemUI.m_pPlayerHero.transform.FindChild("Quality").GetComponent<UISprite>();
        mRankItemUI.m_pPlayerHeroLevel = mRankItemUI.m_pPlayerHero.transform.FindChild("Level").GetComponent<UILabel>();
        mRankItemUI.m_pPlayerRank = _IItem.transform.FindChild("Rank").gameObject.GetComponent<UILabel>();
        mRankItemUI.m_pMineRankSprite = _IItem.transform.FindChild("RankSprite").gameObject.GetComponent<UISprite>(); 
        //RankItem：
        if (mFinalUICount < Instance().m_pPlayerList.Count)
        {
            RankItem mRankData = Instance().m_pPlayerList[mFinalUICount];


            _IItem.SetActive(true);

            mRankItemUI.m_pPlayerIco.spriteName = mRankData.head;
            mRankItemUI.m_pPlayerQuality.spriteName = mRankData.headKuang;
            mRankItemUI.m_pPlayerLevel.text = mRankData.level;
            mRankItemUI.m_pPlayerRank.text = Convert.ToString(mRankData.rankID);
            mRankItemUI.m_pPlayerName.text = mRankData.name;
            mRankItemUI.m_pPlayerVip.text = mRankData.vipLevel.ToString();
            mRankItemUI.m_pPlayerVip.gameObject.SetActive(mRankData.vipLevel > 0);
            // The union emblem sprite name is "icon" followed by the head value.
            mRankItemUI.m_pPlayerUnion.spriteName = "icon"+mRankData.head;
            mRankItemUI.m_pPlayerScore.text = mRankData.data;
            mRankItemUI.m_pPlayerHeroLevel.text = mRankData.data8;
            // data6, data7 and data9 hold the hero's star count, quality and actor id as text;
            // each is applied only if it parses as an integer, and the same variable is reused for
            // all three.
            int hero = 0;
            if(int.TryParse(mRankData.data6, out hero))
            {
                UtilTools.ResizeHeroStarNew(mRankItemUI.m_pPlayerHeroStar, hero);
            }
            
            if(int.TryParse(mRankData.data7, out hero))
            {
                mRankItemUI.m_pPlayerHeroQuality.spriteName = UtilTools.GetHeadBGByQulity(hero);
            }
            if (int.TryParse(mRankData.data9, out hero))
            {
                ActorData ad = ActorDataManager.Instance().GetActorData(hero);
                if(ad != null)
                    mRankItemUI.m_pPlayerHeroIcon.spriteName = ad.m_Icon.ToString();
            }

            // Battle report boards show only a record line, built from the head and frame fields
            // as two names with NGUI [rrggbb] colour tags; the other boards show a different mix
            // of head, name, union and hero widgets.
            if (Instance().m_nRankType == RankType.ZongZhanBao || Instance().m_nRankType == RankType.DayZhanBao)
            {
                mRankItemUI.m_pPlayerIco.gameObject.SetActive(false);
                mRankItemUI.m_pPlayerName.gameObject.SetActive(false);
                mRankItemUI.m_pPlayerRecord.gameObject.SetActive(true);
                mRankItemUI.m_pPlayerHero.gameObject.SetActive(false);
                mRankItemUI.m_pPlayerUnion.gameObject.SetActive(false); 
                mRankItemUI.m_pPlayerRecord.text = "[2b7691][" + mRankData.head + "[ff0000] vs [2b7691]" + mRankData.headKuang + "]";
            }
            else if (Instance().m_nRankType == RankType.Union)
            {
                mRankItemUI.m_pPlayerIco.gameObject.SetActive(false);
                mRankItemUI.m_pPlayerName.gameObject.SetActive(true);
                mRankItemUI.m_pPlayerRecord.gameObject.SetActive(false);
                mRankItemUI.m_pPlayerHero.gameObject.SetActive(false);
                mRankItemUI.m_pPlayerUnion.gameObject.SetActive(true);
            }
            else if (Instance().m_nRankType == RankType.BestHero)
            {
                mRankItemUI.m_pPlayerIco.gameObject.SetActive(false);
                mRankItemUI.m_pPlayerName.gameObject.SetActive(true);
                mRankItemUI.m_pPlayerRecord.gameObject.SetActive(false);
                mRankItemUI.m_pPlayerHero.gameObject.SetActive(true);
                mRankItemUI.m_pPlayerUnion.gameObject.SetActive(false);
            }
            else
            {
                mRankItemUI.m_pPlayerIco.gameObject.SetActive(true);
                mRankItemUI.m_pPlayerName.gameObject.SetActive(true);
                mRankItemUI.m_pPlayerRecord.gameObject.SetActive(false);
                mRankItemUI.m_pPlayerHero.gameObject.SetActive(false);
                mRankItemUI.m_pPlayerUnion.gameObject.SetActive(false);
            }
            // Ranks 1 to 3 show the "rank_1" to "rank_3" sprite in place of the number; rank 0 or
            // below falls through to the numeric label.
            if (mRankData.rankID < 4 && mRankData.rankID > 0)
            {
                mRankItemUI.m_pMineRankSprite.spriteName = "rank_" + mRankData.rankID.ToString();
                mRankItemUI.m_pMineRankSprite.gameObject.SetActive(true);
                mRankItemUI.m_pPlayerRank.gameObject.SetActive(false);
            }
            else
            {
                mRankItemUI.m_pMineRankSprite.gameObject.SetActive(false);
                mRankItemUI.m_pPlayerRank.gameObject.SetActive(true);
            }
            mRankItemUI.m_pPlayerScore.transform.parent.gameObject.SetActive(true);


            //把item关联与之对应的playerlist
            mRankItemUI.m_Key = mRankData.key;
        
        }
        else
        {
            _IItem.SetActive(false);
        }
    }
}
