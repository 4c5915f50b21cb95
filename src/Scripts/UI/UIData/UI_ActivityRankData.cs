/*
 * Static state for the rank activity screen, filled by the handlers for responses 1445 to 1449.
 * Each handler copies its message into the statics and raises a flag on the lazily created
 * singleton, which the rank panel polls and clears in Update. The activity list handler also picks
 * the selected activity and requests its panel and rank reward data. The two loaded callbacks
 * attach list rows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using common;
using operate_active;

//活动排行榜 数值类
public class ActivityRankUIData : Flagable {

    static public string s_Tittle;
    static public float s_RemaineTime;
    static public float s_RemainTimeSinceBegin;
    static public string s_MinReach;
    static public int s_CurValue;
    static public int s_CurRank;
    static public string s_CurDesc;
    static public string s_RankTip;

    /// <summary>
    /// The selected activity; every response overwrites it, and the buttons read it when sending
    /// requests.
    /// </summary>
    static public int s_DefaultRankID = 0;
    static public List<OperateRankListItem> s_RankListItems = new List<OperateRankListItem>();
    static public List<OperateRankRewardItem> s_RankListRewardItems = new List<OperateRankRewardItem>();
    static public List<OperateRankInfoItem> s_RankListPlayerItems = new List<OperateRankInfoItem>();

    /// <summary>
    /// 0 while rank rewards from 1447 are shown, 1 for target rewards from 1448.
    /// </summary>
    static public int s_RewardsType = 0;



    //实例读取

    static private ActivityRankUIData _instance;

    /// <summary>
    /// All flags live on this one instance, so the handlers and the panel must go through it.
    /// </summary>
    public static ActivityRankUIData Instance()
    {
        if (_instance == null)
        {
            _instance =Activator.CreateInstance<ActivityRankUIData>();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(ActivityRankUIData) + " as singleton!");
            }
        }

        return _instance;
    }

   /// <summary>
   /// Parents a freshly loaded reward row under the list and adds its component. On an active
   /// object that runs the row's Awake and OnEnable at once, which gives the row the next row
   /// index.
   /// </summary>
   public static  void NotifyRewardsItemLoaded(GameObject pObj,GameObject pParent)
   {
        pObj.transform.parent = pParent.transform;
        UtilTools.InitGameObject(pObj);
        pObj.AddComponent<ActivityRanRewardsItemkUI>();
   }

   public static void NotifyPlayerItemLoaded(GameObject pObj, GameObject pParent)
   {
       pObj.transform.parent = pParent.transform;
       UtilTools.InitGameObject(pObj);
       pObj.AddComponent<ActivityRankPlayerItemUI>();
   }

   public static void RefreshRankList(C1445_OperateRankListRespMessage pMsg)
   {
       s_RankListItems = pMsg.rankList;
       s_DefaultRankID = pMsg.activeId;

       // A positive activeId is used only if rankList contains it; otherwise no request goes out.
       // With activeId 0 and a non-empty list, the first entry becomes the selection.
       if (s_DefaultRankID>0)
       {
           foreach (OperateRankListItem iItem in s_RankListItems)
           {
               if (iItem.activeId== s_DefaultRankID)
               {
                   MessageSendManager.Instance().SendProto1446(s_DefaultRankID);
                   MessageSendManager.Instance().SendProto1447(s_DefaultRankID);
                   break;
               }
           } 
       }
       else if (s_RankListItems.Count>0)
       {
           s_DefaultRankID = s_RankListItems[0].activeId;
           MessageSendManager.Instance().SendProto1446(s_DefaultRankID);
           MessageSendManager.Instance().SendProto1447(s_DefaultRankID);
       }

       Instance().SetFlag(ActivityRankFlag.RefreshButton, 0);
       Instance().SetFlag(ActivityRankFlag.RefreshButton1, 0);
       Instance().SetFlag(ActivityRankFlag.RefreshTag, 0); 
   }

   public static void RefreshRankPanelList(C1446_OperateRankPanelRespMessage pMsg)
   {
       s_DefaultRankID = pMsg.activeId;
       s_Tittle = pMsg.activeTitle;

       // Remaining time is stored together with the moment it arrived. Dividing by 1000 puts it on
       // the same scale as realtimeSinceStartup, so the panel counts down by subtracting the
       // elapsed time.
       s_RemaineTime = pMsg.remTime / 1000;
       s_RemainTimeSinceBegin = Time.realtimeSinceStartup;

       s_MinReach = pMsg.limitDesc;
       s_CurValue = pMsg.curValue;
       s_CurRank = pMsg.rank;
       s_RankTip = pMsg.condName;
       Instance().SetFlag(ActivityRankFlag.RefreshPanel,0);
   }

   public static void RefreshRankRewardsList(C1447_OperateRankRewardRespMessage pMsg)
   {
       s_DefaultRankID = pMsg.activeId;
       s_CurDesc = pMsg.desc;
       s_RankListRewardItems = pMsg.rewardList;
       s_RewardsType = 0;
       // The tab index matches ActivityRankButton1UI's click order: 0 for rank rewards, 1 for
       // target rewards, 2 for players.
       ActivityRankButton1UI.s_SelectIndex = 0;
       Instance().SetFlag(ActivityRankFlag.RefreshRewards, 0);
   }

   public static void RefreshRankRewards1List(C1448_OperateTargetRewardRespMessage pMsg)
   {
       s_DefaultRankID = pMsg.activeId;
       s_CurDesc = pMsg.desc;
       s_RankListRewardItems = pMsg.rewardList;
       s_RewardsType = 1;
       ActivityRankButton1UI.s_SelectIndex = 1;
       Instance().SetFlag(ActivityRankFlag.RefreshRewards, 0);
   }

   public static void RefreshRankPlayerList(C1449_OperateRankInfoRespMessage pMsg)
   {
       s_DefaultRankID = pMsg.activeId;
       s_CurDesc = string.Empty;
       s_RankListPlayerItems = pMsg.rankList;
       ActivityRankButton1UI.s_SelectIndex = 2;
       Instance().SetFlag(ActivityRankFlag.RefreshPlayer, 0);
   }
}
