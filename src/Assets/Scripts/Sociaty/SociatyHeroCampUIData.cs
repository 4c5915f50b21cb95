/*
 * Shared state for the guild hero camp screen: the hero lists, the game objects built for them,
 * and the name and message kept for a recall. As each loaded model arrives, a Notify method
 * attaches the matching item component, fills it, hides the object and adds it to its list. It
 * then raises a flag through the Flagable base once the list counts as complete.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class SociatyHeroCampUIData : Flagable
{
    /// <summary>
    /// Flag bits for SetFlag; the Notify methods also raise 0x10 and 0x20 directly, and 0x80, which
    /// equals BACKALL.
    /// </summary>
    public const int SENGLECAMP = 4;
    public const int BACK = 8;
    public const int BACK_AFTER = 64;
    public const int BACKALL = 128;
    public SociatyHeroCampHeroItem mCurSelect;
    public List<guild.MercenarySelfItem> mDispatchHeroList;
    public List<GameObject> mDispatchHeroObjList;
    public int mSelfEndID;
    private static SociatyHeroCampUIData _instance;
    public List<GameObject> mMySelfHeroObjList;
    public List<guild.MercenaryGuildItem> mSociatyHeroList;
    public List<GameObject> mSociatyHeroObjList;
    public string mBackHeroName;
    public string mBackMessage;

    public SociatyHeroCampUIData()
    {
        this.mDispatchHeroList = new List<guild.MercenarySelfItem>();
        this.mSociatyHeroList = new List<guild.MercenaryGuildItem>();
        this.mDispatchHeroObjList = new List<GameObject>();
        this.mMySelfHeroObjList = new List<GameObject>();
        this.mSociatyHeroObjList = new List<GameObject>();
        this.mBackHeroName = string.Empty;
        this.mBackMessage = string.Empty;
    }

    /// <summary>
    /// Created on the first call and reused after that.
    /// </summary>
    public static SociatyHeroCampUIData Instance()
    {
        if (_instance == null)
        {
            _instance = Activator.CreateInstance<SociatyHeroCampUIData>();
            if (_instance == null)
            {
                Debug.LogError(string.Concat(new object[] { "Failed to create the instance of ", typeof(SociatyHeroCampUIData), " as singleton!" }));
            }
        }
        return _instance;
    }

    public void NotifyHeroCampItemModelLoaded(GameObject obj, guild.MercenarySelfItem info)
    {
        SociatyHeroCampUseingItem item = obj.AddComponent<SociatyHeroCampUseingItem>();
        item.Init(info);
        obj.gameObject.SetActive(false);
        this.mDispatchHeroObjList.Add(obj);
        // The list is complete when its count reaches the camp's base member number plus the
        // VIP-level bonus; for example, 3 + 1 gives 4 objects.
        if (this.mDispatchHeroObjList.Count == (SociatyDataManager.Instance().mHeroCampConfig.mMemberNum + DataManager.s_vip_config[(int) RechargeUIData.Instance().vipLevel].addMercenaryNum))
        {
            base.SetFlag(0x10, 0);
        }
    }

    public void NotifySociatyHeroCampItemModelLoaded(GameObject obj, guild.MercenaryGuildItem info)
    {
        SociatyAllHeroItem item = obj.AddComponent<SociatyAllHeroItem>();
        item.Init(info);
        obj.gameObject.SetActive(false);
        this.mSociatyHeroObjList.Add(obj);
        // The list is complete when one object exists for each guild hero in mSociatyHeroList.
        if (this.mSociatyHeroObjList.Count == this.mSociatyHeroList.Count)
        {
            base.SetFlag(0x80, 0);
        }
    }

    public void NotifySelfHeroCampItemModelLoaded(GameObject obj, LevelSelectData info)
    {
        SociatyHeroCampHeroItem item = obj.AddComponent<SociatyHeroCampHeroItem>();
        item.Init(info);
        obj.gameObject.SetActive(false);
        this.mMySelfHeroObjList.Add(obj);
        // Completion is signalled by the hero whose case ID equals mSelfEndID, so that value must
        // be set before loading starts.
        if (this.mSelfEndID == info.m_CaseID)
        {
            base.SetFlag(0x20, 0);
        }
    }
}
