/*
 * Drives the guild hero-camp window and its three scrolling lists. SociatyHeroCampUI.Awake finds
 * the MyHero, SelfHero and AllHero panels and adds a UIWrapContent subclass to each
 * "HeroCampList/Table". Each list rebuilds in its OnEnable, so the window restarts a list by
 * disabling and re-enabling it. Every list keeps a pool of at most five row objects and fills a
 * row by index in UpdateItem from SociatyHeroCampUIData. Update polls flags on that shared data,
 * handles at most one flag per frame, and clears it.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The picker list of heroes not yet dispatched, shown two per row and sorted by fight, highest
/// first.
/// </summary>
public class SelfHeroCampManager : UIWrapContent
{

    /// <summary>
    /// The row pool never grows past this count; rows beyond it are expected to be reused by
    /// scrolling.
    /// </summary>
    int MaxSize = 5;

    public List<LevelSelectData> mList;

    int Count;

    GameObject mTemplet;
    /// <summary>
    /// Makes the pool up to MaxSize children with only the first InCount active, then calls Init
    /// with the last row index, InCount - 1. For example, with five children and InCount 3,
    /// children 0 to 2 are on and 3 to 4 are off.
    /// </summary>
    public void InitGridItemGameObj(int InCount)
    {
        this.itemSize = 100;
        if (transform.childCount == MaxSize)
        {
            for (int i = 0; i < MaxSize; i++)
            {
                if (InCount <= i)
                {
                    transform.GetChild(i).gameObject.SetActive(false);
                }
                else
                {
                    transform.GetChild(i).gameObject.SetActive(true);
                }
            }
        }
        else if (transform.childCount > InCount)
        {
            for (int i = 0; i < MaxSize; ++i)
            {
                if (i >= transform.childCount)
                    break;

                if (i >= InCount)
                {
                    if (transform.GetChild(i) != null)
                    {
                        transform.GetChild(i).gameObject.SetActive(false);
                    }
                }
                else
                {
                    if (transform.GetChild(i) != null)
                    {
                        if (InCount != 0)
                            transform.GetChild(i).gameObject.SetActive(true);
                        else
                            transform.GetChild(i).gameObject.SetActive(false);
                    }

                }
            }
        }
        else
        {
            // Here childCount is at most InCount and below MaxSize. Existing children are all
            // turned on and the first child is cloned up to MaxSize, so at least one child must
            // exist to copy.
            int mChildCount = transform.childCount;
            for (int i = 0; i < transform.childCount; i++)
            {
                if (transform.GetChild(i) != null)
                {

                    transform.GetChild(i).gameObject.SetActive(true);

                }
            }
            int createCount = MaxSize - transform.childCount;
            if (mTemplet == null)
            {
                mTemplet = transform.GetChild(0).gameObject;
            }
            for (int i = 0; i < createCount; i++)
            {
                GameObject go = GameObject.Instantiate(mTemplet, mTemplet.transform.position, mTemplet.transform.rotation) as GameObject;
                // The clone is reparented first, so the local position, rotation and scale reset
                // below are relative to the table.
                go.transform.parent = transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localEulerAngles = Vector3.zero;
                go.transform.localScale = Vector3.one;
                // A clone at pool position i + mChildCount stays active only below InCount. For
                // example, with 2 children and InCount 3, the first clone (position 2) stays
                // active and the next two are turned off.
                if (i + mChildCount + 1 > InCount)
                {
                    go.SetActive(false);
                }
            }
        }
        Init(InCount - 1);
    }
    /// <summary>
    /// Rebuilds mList from every LevelSelectData whose m_CaseID matches no heroId in the dispatch
    /// list.
    /// </summary>
    void OnEnable()
    {
        if (mList == null)
            mList = new List<LevelSelectData>();
        mList.Clear();
        bool isNoUse = true;
        for (int i = 0; i < LevelSelectDataManager.m_LevelSelectData.Count; ++i)
        {
            for (int j = 0; j < SociatyHeroCampUIData.Instance().mDispatchHeroList.Count; ++j)
            {
                if (SociatyHeroCampUIData.Instance().mDispatchHeroList[j].heroId == LevelSelectDataManager.m_LevelSelectData[i].m_CaseID)
                {
                    isNoUse = false;
                    break;
                }
            }
            if (isNoUse)
            {
                mList.Add(LevelSelectDataManager.m_LevelSelectData[i]); 
            }
            // The flag is reset for each hero, because a match only breaks out of the inner loop.
            isNoUse = true;
        }
        mList.Sort(SortByFight);
        // Rows are the hero count divided by two, rounded up. For example, 5 heroes give 3 rows.
        this.Count = mList.Count % 2 != 0 ? mList.Count / 2 + 1 : mList.Count / 2;
        InitGridItemGameObj(Count);
    }
    /// <summary>
    /// Orders by fight from highest to lowest, with equal fights counted as equal. Each comparison
    /// works out both fights again.
    /// </summary>
    private int SortByFight(LevelSelectData obj1, LevelSelectData obj2)
    {
        if (ActorInfo.GetLdataFight(obj1,false) > ActorInfo.GetLdataFight(obj2,false))
        {
            return -1;
        }
        if (ActorInfo.GetLdataFight(obj1,false) < ActorInfo.GetLdataFight(obj2,false))
        {
            return 1;
        }
        return 0;
    }
    /// <summary>
    /// Row index maps to heroes 2*index on the left and 2*index+1 on the right. For example, with 5
    /// heroes, row 2 gets hero 4 on the left and a hidden right cell.
    /// </summary>
    protected override void UpdateItem(Transform item, int index)
    {
        if (Count > index)
        {
            SociatyHeroCampHeroParentItem parent = item.gameObject.GetComponent<SociatyHeroCampHeroParentItem>() as SociatyHeroCampHeroParentItem;
            // A pooled row gets its parent component on first use and keeps it afterwards.
            if (parent == null)
                parent = item.gameObject.AddComponent<SociatyHeroCampHeroParentItem>();
			if(mList.Count > index * 2)
				parent.SetLeft(mList[index * 2]);
			if(mList.Count > index * 2 + 1)
				parent.SetRight(mList[index * 2 + 1]);
			else 
				parent.SetRightClose();
        }
    }
}

/// <summary>
/// The guild-wide hero list, three heroes per row; each row gets only its index through
/// SociatyAllHeroParentItem.Init.
/// </summary>
public class AllHeroCampManager : UIWrapContent
{

    int MaxSize = 5;

    int Count;

    GameObject mTemplet;
    public void InitGridItemGameObj(int InCount)
    {
        this.itemSize = 100;
        if (transform.childCount == MaxSize)
        {
            for (int i = 0; i < MaxSize; i++)
            {
                if (InCount <= i)
                {
                    transform.GetChild(i).gameObject.SetActive(false);
                }
                else
                {
                    transform.GetChild(i).gameObject.SetActive(true);
                }
            }
        }
        else if (transform.childCount > InCount)
        {
            for (int i = 0; i < MaxSize; ++i)
            {
                if (i >= transform.childCount)
                    break;

                if (i >= InCount)
                {
                    if (transform.GetChild(i) != null)
                    {
                        transform.GetChild(i).gameObject.SetActive(false);
                    }
                }
                else
                {
                    if (transform.GetChild(i) != null)
                    {
                        if (InCount != 0)
                            transform.GetChild(i).gameObject.SetActive(true);
                        else
                            transform.GetChild(i).gameObject.SetActive(false);
                    }

                }
            }
        }
        else
        {
            int mChildCount = transform.childCount;
            for (int i = 0; i < transform.childCount; i++)
            {
                if (transform.GetChild(i) != null)
                {

                    transform.GetChild(i).gameObject.SetActive(true);

                }
            }
            int createCount = MaxSize - transform.childCount;
            if (mTemplet == null)
            {
                mTemplet = transform.GetChild(0).gameObject;
            }
            for (int i = 0; i < createCount; i++)
            {
                GameObject go = GameObject.Instantiate(mTemplet, mTemplet.transform.position, mTemplet.transform.rotation) as GameObject;
                go.transform.parent = transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localEulerAngles = Vector3.zero;
                go.transform.localScale = Vector3.one;
                if (i + mChildCount + 1 > InCount)
                {
                    go.SetActive(false);
                }
            }
        }
        Init(InCount - 1);
    }
    void OnEnable()
    {
        // Rows are the guild hero count divided by three, rounded up. For example, 7 heroes give 3
        // rows.
        this.Count = SociatyHeroCampUIData.Instance().mSociatyHeroList.Count % 3 != 0 ? SociatyHeroCampUIData.Instance().mSociatyHeroList.Count / 3 + 1 : SociatyHeroCampUIData.Instance().mSociatyHeroList.Count / 3;
        InitGridItemGameObj(Count);
    }
    protected override void UpdateItem(Transform item, int index)
    {
        SociatyAllHeroParentItem parent = item.gameObject.GetComponent<SociatyAllHeroParentItem>() as SociatyAllHeroParentItem;
        if (parent == null)
            parent = item.gameObject.AddComponent<SociatyAllHeroParentItem>();
        parent.Init(index);
    }
}

/// <summary>
/// The dispatched-hero slots, one slot per row with taller rows (itemSize 120). There are as many
/// rows as the camp capacity, and unfilled slots are shown empty.
/// </summary>
public class SelfUsingHeroCampManager : UIWrapContent
{

    int MaxSize = 5;

    int Count;

    GameObject mTemplet;
    /// <summary>
    /// Holds the capacity worked out in OnEnable so UpdateItem can tell an empty slot from a row
    /// past the end.
    /// </summary>
    int RealCountMax;
    public void InitGridItemGameObj(int InCount)
    {
        this.itemSize = 120;
        if (transform.childCount == MaxSize)
        {
            for (int i = 0; i < MaxSize; i++)
            {
                if (InCount <= i)
                {
                    transform.GetChild(i).gameObject.SetActive(false);
                }
                else
                {
                    transform.GetChild(i).gameObject.SetActive(true);
                }
            }
        }
        else if (transform.childCount > InCount)
        {
            for (int i = 0; i < MaxSize; ++i)
            {
                if (i >= transform.childCount)
                    break;

                if (i >= InCount)
                {
                    if (transform.GetChild(i) != null)
                    {
                        transform.GetChild(i).gameObject.SetActive(false);
                    }
                }
                else
                {
                    if (transform.GetChild(i) != null)
                    {
                        if (InCount != 0)
                            transform.GetChild(i).gameObject.SetActive(true);
                        else
                            transform.GetChild(i).gameObject.SetActive(false);
                    }

                }
            }
        }
        else
        {
            int mChildCount = transform.childCount;
            for (int i = 0; i < transform.childCount; i++)
            {
                if (transform.GetChild(i) != null)
                {

                    transform.GetChild(i).gameObject.SetActive(true);

                }
            }
            int createCount = MaxSize - transform.childCount;
            if (mTemplet == null)
            {
                mTemplet = transform.GetChild(0).gameObject;
            }
            for (int i = 0; i < createCount; i++)
            {
                GameObject go = GameObject.Instantiate(mTemplet, mTemplet.transform.position, mTemplet.transform.rotation) as GameObject;
                go.transform.parent = transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localEulerAngles = Vector3.zero;
                go.transform.localScale = Vector3.one;
                if (i + mChildCount + 1 > InCount)
                {
                    go.SetActive(false);
                }
            }
        }
        Init(InCount - 1);
    }
    void OnEnable()
    {
        int count = SociatyDataManager.Instance().mHeroCampConfig.mMemberNum + DataManager.s_vip_config[RechargeUIData.Instance().vipLevel].addMercenaryNum;
        this.Count = count;
        RealCountMax = count;
        InitGridItemGameObj(Count);
    }
    /// <summary>
    /// Rows below the dispatch count get a hero, rows below capacity get null as an empty slot, and
    /// later rows are left untouched. For example, with capacity 4 and 1 dispatched, row 0 is
    /// filled and rows 1 to 3 are empty.
    /// </summary>
    protected override void UpdateItem(Transform item, int index)
    {
        if (index < SociatyHeroCampUIData.Instance().mDispatchHeroList.Count)
        {
            SociatyHeroCampUseingItem parent = item.gameObject.GetComponent<SociatyHeroCampUseingItem>() as SociatyHeroCampUseingItem;
            if (parent == null)
                parent = item.gameObject.AddComponent<SociatyHeroCampUseingItem>();
            parent.Init(SociatyHeroCampUIData.Instance().mDispatchHeroList[index]);
        }
        else if (index < RealCountMax)
        {
            SociatyHeroCampUseingItem parent = item.gameObject.GetComponent<SociatyHeroCampUseingItem>() as SociatyHeroCampUseingItem;
            if (parent == null)
                parent = item.gameObject.AddComponent<SociatyHeroCampUseingItem>();
            parent.Init(null);
        }
    }
}

/// <summary>
/// Window controller that switches between the three panels and reacts to flags on
/// SociatyHeroCampUIData.
/// </summary>
public class SociatyHeroCampUI : MonoBehaviour {

    GameObject mMyHeroPanel;

    GameObject mSelfHeroPanel;

    GameObject mAllHeroPanel;

    UIScrollView mHeroCampScrollView;

    UIScrollView mSelfHeroCampScrollView;

    UIScrollView mAllHeroCampScrollView;

    SelfHeroCampManager mSelfManager;

    SelfUsingHeroCampManager mSelfUsingManager;

    AllHeroCampManager mSociatyHeroManager;

    UILabel mUseingHeroCount;

    UILabel mAllCountLabel;

    TweenScale m_TweenScale;
    TweenScale m_SelfHeroTween;
	// Use this for initialization
	void Awake () 
    {
        mSelfHeroPanel = this.gameObject.transform.FindChild("SelfHero").gameObject;
        m_SelfHeroTween = mSelfHeroPanel.transform.GetComponent<TweenScale>();
        mMyHeroPanel = this.gameObject.transform.FindChild("MyHero").gameObject;
        mAllHeroPanel = this.gameObject.transform.FindChild("AllHero").gameObject;
        mUseingHeroCount = mMyHeroPanel.transform.FindChild("Value").GetComponent<UILabel>();
        mHeroCampScrollView = mMyHeroPanel.transform.FindChild("HeroCampList").GetComponent<UIScrollView>();
        // The list managers are added at runtime, so their OnEnable runs against the scene's
        // existing table children.
        mSelfUsingManager = mMyHeroPanel.transform.FindChild("HeroCampList/Table").gameObject.AddComponent<SelfUsingHeroCampManager>();
        mAllHeroCampScrollView = mAllHeroPanel.transform.FindChild("HeroCampList").GetComponent<UIScrollView>();
        mSociatyHeroManager = mAllHeroPanel.transform.FindChild("HeroCampList/Table").gameObject.AddComponent<AllHeroCampManager>();
        mSelfHeroCampScrollView = mSelfHeroPanel.transform.FindChild("HeroCampList").GetComponent<UIScrollView>();
        mSelfManager = mSelfHeroPanel.transform.FindChild("HeroCampList/Table").gameObject.AddComponent<SelfHeroCampManager>();
        mAllCountLabel = mAllHeroPanel.transform.FindChild("Value").GetComponent<UILabel>();
        GameObject go = mMyHeroPanel.transform.FindChild("InfoButton").gameObject;
        go.AddComponent<UIEventListener>().onClick = OnClickInfo;
        go = mMyHeroPanel.transform.FindChild("AllHeroCampButton").gameObject;
        go.AddComponent<UIEventListener>().onClick = OnClickSociatyAll;
        gameObject.transform.FindChild("MyHero/Close").gameObject.AddComponent<UIEventListener>().onClick = OnClickClose;
        gameObject.transform.FindChild("AllHero/Close").gameObject.AddComponent<UIEventListener>().onClick = OnClickCloseSociatyHeroPanel;
        gameObject.transform.FindChild("SelfHero/Close").gameObject.AddComponent<UIEventListener>().onClick = OnClickCloseSelect;
        gameObject.transform.FindChild("SelfHero/Button").gameObject.AddComponent<UIEventListener>().onClick = OnClickSelectHero;
        m_TweenScale = transform.GetComponent<TweenScale>();
	}
    /// <summary>
    /// With no selected cell, an error text is shown and nothing is sent. Otherwise HandleMessage
    /// is hooked before the OK/Cancel dialog opens, so the answer reaches it.
    /// </summary>
    void OnClickSelectHero(GameObject obj)
    {
        if (SociatyHeroCampUIData.Instance().mCurSelect == null)
        {
            UIManager.Instance().ShowErrorUI(TextIndex.SELECT_HERO);
            return;
        }
        ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
        ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.SOCIATY_HEROCAMP_SURE, 1);
    }
    void OnClickClose(GameObject obj)
    {
        // Closing is signalled through flag 4096 on SociatyUIData; this handler does not hide the
        // window itself.
        SociatyUIData.Instance().SetFlag(4096, 0);
    }
    void OnClickCloseSociatyHeroPanel(GameObject obj)
    {
        mAllHeroPanel.gameObject.SetActive(false);
        mMyHeroPanel.gameObject.SetActive(true);
    }
    void OnClickCloseSelect(GameObject obj)
    {
        mSelfHeroPanel.gameObject.SetActive(false);
        mMyHeroPanel.gameObject.SetActive(true);
    }
    /// <summary>
    /// Every opening shows only MyHero and sets the panel close type.
    /// </summary>
    void OnEnable()
    {
        mMyHeroPanel.gameObject.SetActive(true);
        mAllHeroPanel.gameObject.SetActive(false);
        mSelfHeroPanel.gameObject.SetActive(false);
        SociatyUIData.Instance().mCloseType = SociatyClosePanelType.CloseHeroCampPanel;
        // Re-enabling makes the list's OnEnable run again and rebuild its rows. Setting enabled to
        // true alone would not do this while the list is already enabled.
        mSelfUsingManager.enabled = false;
        mSelfUsingManager.enabled = true;
        mHeroCampScrollView.ResetPosition();
        int count = SociatyDataManager.Instance().mHeroCampConfig.mMemberNum + DataManager.s_vip_config[RechargeUIData.Instance().vipLevel].addMercenaryNum;
        // Shows dispatched over capacity, for example "2/5".
        this.mUseingHeroCount.text = SociatyHeroCampUIData.Instance().mDispatchHeroList.Count + "/" + count;
        if (m_TweenScale != null)
        {
            // The opening scale tween, when present, is restarted from its start each time.
            m_TweenScale.enabled = true;
            m_TweenScale.ResetToBeginning();
        }
        
    }
    void OnClickSociatyAll(GameObject obj)
    {
		// Only sends the request; the all-hero panel is shown later from Update when flag 128 is
		// set.
		MessageSendManager.Instance().SendProto924();
    }
	void OnClickInfo(GameObject obj)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		UIManager.Instance().ShowHelpUI(EHelpType.YBYD);
	}
    /// <summary>
    /// Serves both dialogs. An answer of 1 sends the selected hero's case ID. Every answer unhooks
    /// the handler, so each dialog gets exactly one call.
    /// </summary>
    void HandleMessage(int id)
    {
        if (id == 1)
        {
			MessageSendManager.Instance().SendProto921(SociatyHeroCampUIData.Instance().mCurSelect.mData.m_CaseID);
        }
        // Restores centred text alignment on the shared dialog after each answer.
        ConfirmationUI.sConfirmationUI.SetLabelAlignment(NGUIText.Alignment.Center);
        ConfirmationUI.sConfirmationUI.clickEvent -= HandleMessage;
    }
	// Update is called once per frame
	void Update () 
    {
        // The else-if chain handles one flag per frame in the order 4, 128, 8, 64, 512. Flags not
        // handled this frame wait for later frames, and each flag is cleared after its handling.
        if (SociatyHeroCampUIData.Instance().CheckFlag(4, 0))
        {
            // Flag 4 only hides the picker and does not bring MyHero back here.
            mSelfHeroPanel.gameObject.SetActive(false);
            SociatyHeroCampUIData.Instance().ClearFlag(4, 0);
        }
        else if (SociatyHeroCampUIData.Instance().CheckFlag(128, 0))
        {
            // Flag 128 swaps MyHero for the guild list, updates its count and rebuilds it from the
            // start.
            mAllHeroPanel.gameObject.SetActive(true);
            mAllCountLabel.text = SociatyHeroCampUIData.Instance().mSociatyHeroList.Count + "";
            mMyHeroPanel.gameObject.SetActive(false);
            mSociatyHeroManager.enabled = false;
            mSociatyHeroManager.enabled = true;
            mAllHeroCampScrollView.ResetPosition();
            SociatyHeroCampUIData.Instance().ClearFlag(128, 0);
        }
        else if (SociatyHeroCampUIData.Instance().CheckFlag(8, 0))
        {
            // Flag 8 rebuilds the dispatched slots and the "dispatched/capacity" label, matching
            // OnEnable.
            mSelfUsingManager.enabled = false;
            mSelfUsingManager.enabled = true;
            mHeroCampScrollView.ResetPosition();
            int count = SociatyDataManager.Instance().mHeroCampConfig.mMemberNum + DataManager.s_vip_config[RechargeUIData.Instance().vipLevel].addMercenaryNum;
            this.mUseingHeroCount.text = SociatyHeroCampUIData.Instance().mDispatchHeroList.Count + "/" + count;
            SociatyHeroCampUIData.Instance().ClearFlag(8, 0);
        }
        else if (SociatyHeroCampUIData.Instance().CheckFlag(64, 0))
        {
            // Flag 64 shows mBackMessage with only OK, and HandleMessage is hooked to take the
            // answer.
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, SociatyHeroCampUIData.Instance().mBackMessage,-1);
            ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
            SociatyHeroCampUIData.Instance().ClearFlag(64, 0);
        }
        else if (SociatyHeroCampUIData.Instance().CheckFlag(512, 0))
        {
            this.mSelfHeroPanel.gameObject.SetActive(true);
            if (m_SelfHeroTween != null)
            {
                m_SelfHeroTween.enabled = true;
                m_SelfHeroTween.ResetToBeginning();
            }
            // The selection is cleared before the picker rebuilds, so no cell from an earlier
            // opening stays as mCurSelect.
            SociatyHeroCampUIData.Instance().mCurSelect = null;
            mSelfManager.enabled = false;
            mSelfManager.enabled = true;
            mSelfHeroCampScrollView.ResetPosition();
            SociatyHeroCampUIData.Instance().ClearFlag(512, 0);
        }
	}
}
