/*
 * Drives the guild management window, which shows either a member list or an applicant list
 * depending on SociatyManagerUIData.mType. Each list is a UIWrapContent subclass that keeps six
 * recycled row objects and fills them through UpdateItem. Member rows come from a filtered copy of
 * HaveSociatyUIData's member list, and applicant rows come from the static sApplyList. Row buttons
 * open a ConfirmationUI dialog and subscribe a handler to its clickEvent; when that handler is
 * called, it sends a request carrying the member's roleId. Join-mode and level-limit changes are
 * sent as requests, and they reach the shared guild data only when Update later sees a result flag
 * on SociatyManagerUIData.
 */
using UnityEngine;
using guild;
using System.Collections.Generic;

/// <summary>
/// One action button on a member row. Init picks which of four actions (0 to 3) it performs, and
/// OnClick routes that action through a confirmation dialog to a request.
/// </summary>
public class SociatyButton : MonoBehaviour
{
    private UILabel mLabel;
    private int mType;//0踢出 1降级

    /// <summary>
    /// roleId of the row's member; every request sent by HandleMessage targets this id.
    /// </summary>
    private int mId;
    private string mName;
    private SociatyManagerItem mManagerItem;
	// Use this for initialization
	void Awake () {
        // Takes the first UILabel found under the parent object, so the caption is looked up
        // beside ButtonBG rather than under it.
        mLabel = gameObject.transform.parent.gameObject.GetComponentInChildren<UILabel>();
	}
	/// <summary>
	/// Must run after Awake, since it writes to mLabel. Types 0 to 3 each pick a caption. Any other
	/// type is still stored but leaves the caption unchanged, and OnClick will then only play the
	/// sound and set the selection.
	/// </summary>
	public void Init(int type, SociatyManagerItem item)
    {
        mManagerItem = item;
        mId = item.mData.roleId;
        mType = type;
        mName = item.mData.name;
        switch (mType)
        {
            case 0:
                mLabel.text = TextIndex.SOCIATYMANAGERITEM_23_0;
                break;
            case 1:
                mLabel.text = TextIndex.SOCIATYMANAGERITEM_26_0;
                break;
            case 2:
                mLabel.text = TextIndex.SOCIATYMANAGERITEM_29_0;
                break;
            case 3:
                mLabel.text = TextIndex.SOCIATYMANAGERITEM_32_0;
                break;
        }
    }
    /// <summary>
    /// Called through ConfirmationUI.clickEvent with an id. Ids 1 to 4 match the ids OnClick passes
    /// to Show: 1 sends SendProto917, 2 sends SendProto920 with 1, 3 sends SendProto919 and 4 sends
    /// SendProto920 with 0, each for mId. Any other id sends nothing.
    /// </summary>
    private void HandleMessage(int id)
    {
        switch (id)
        {
            case 1:
                MessageSendManager.Instance().SendProto917(mId);
                break;
            case 2:
                MessageSendManager.Instance().SendProto920(mId, 1);
                break;
            case 3:
                MessageSendManager.Instance().SendProto919(mId);
                break;
            case 4:
                MessageSendManager.Instance().SendProto920(mId, 0);
                break;
        }
        // The handler removes itself after every call, so each click leaves at most one
        // subscription. Without this, a later dialog shown through the same shared ConfirmationUI
        // would also fire this row's request.
        ConfirmationUI.sConfirmationUI.clickEvent -= HandleMessage;
    }
    /// <summary>
    /// Maps mType to a dialog id one higher (type 0 shows id 1, type 3 shows id 4), so
    /// HandleMessage knows which request to send.
    /// </summary>
    private void OnClick()
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        switch (mType)
        {
            case 0://踢出
	            // Subscribes before Show, so the handler is already attached when the dialog
	            // reports a click.
	            ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                // The text wraps the localized strings and the member's name in NGUI color tags,
                // where [RRGGBB] starts a color and [-] ends it. Only this case passes the extra
                // Show arguments.
                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, "[" + "E8CB6A" + "]" + TextIndex.SOCIATYMANAGERITEM_62_0 + "[-]" + "[" + "A7C5C5" + "]" + mName + "?" + "[-]" + "\n" + "[" + "E8CB6A" + "]" + TextIndex.SOCIATYMANAGERITEM_62_1, 1,
                    null, null, false, TextIndex.SOCIATY_POWERCHANGE, false, string.Empty);
                break;
            case 1://请离
                ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, "[" + "E8CB6A" + "]" + TextIndex.SOCIATYMANAGERITEM_66_0 + "[-]" +
                "[" + "A7C5C5" + "]" + mName + "[-]"  + "[" + "E8CB6A" + "]" + TextIndex.SOCIATYMANAGERITEM_66_1, 2);
                break;
            case 2://提拔长老
                ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, "[" + "E8CB6A" + "]" + TextIndex.SOCIATYMANAGERITEM_70_0 + "[-]" +
                "[" + "A7C5C5" + "]" + mName + "[-]" + "[" + "E8CB6A" + "]" + TextIndex.SOCIATYMANAGERITEM_70_1, 3);
                break;
            case 3://撤消长老
                ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, "[" + "E8CB6A" + "]" + TextIndex.SOCIATYMANAGERITEM_70_0 + "[-]" +
                "[" + "A7C5C5" + "]" + mName + "[-]" + "[" + "E8CB6A" + "]" + TextIndex.SOCIATYMANAGERITEM_74_1, 4);
                break;
        }
        // Set for every type and before the user answers the dialog, so the selection is the last
        // row clicked whether or not the action is confirmed.
        SociatyManagerUIData.Instance().mSelectManagerItem = mManagerItem;
    }
}
/// <summary>
/// A row in the member management list. It shows one GuildMemberItem and configures its two
/// SociatyButtons from that member's duty.
/// </summary>
public class SociatyManagerItem : MonoBehaviour
{
    private UISprite mIcon;
    private UILabel mName;
    private UILabel mLastTime;
    private UILabel mLevel;

    private SociatyButton mButtonLeft;
    private SociatyButton mButtonRight;

    /// <summary>
    /// The member currently shown; SociatyButton reads roleId and name from it in its own Init.
    /// </summary>
    public GuildMemberItem mData;
	// Use this for initialization
	void Awake () {
        mIcon = gameObject.transform.FindChild("Icon").GetComponent<UISprite>();
        mName = gameObject.transform.FindChild("Name").GetComponent<UILabel>();
        mLevel = gameObject.transform.FindChild("Level").GetComponent<UILabel>();
        mLastTime = gameObject.transform.FindChild("Time").GetComponent<UILabel>();
        // The buttons are added at runtime under Button1 and Button2, so this Awake must run
        // before Init.
        mButtonLeft = gameObject.transform.FindChild("Button1").FindChild("ButtonBG").gameObject.AddComponent<SociatyButton>();
        mButtonRight = gameObject.transform.FindChild("Button2").FindChild("ButtonBG").gameObject.AddComponent<SociatyButton>();
	}
	
    public void Init(GuildMemberItem item)
    {
        mData = item;
        mIcon.spriteName = item.icon + string.Empty;
        // For example, vipLevel 3 gives the name followed by a V3 tag in a second color, while
        // vipLevel 0 just closes the name color with [-].
        mName.text = "[" + "A7C2C2"+ "]" + item.name + (item.vipLevel != 0?" [EAA217]V" + item.vipLevel:"[-]");
        mLevel.text = TextIndex.SOCIATYINFOPANEL_66_0 + item.level;
        mLastTime.text = TextIndex.SOCIATYMANAGERITEM_106_0 + item.lastLoginTime;

        // Duty 0 members get actions 2 and 3, and duty 1 members get actions 0 and 1. Any other
        // duty leaves both buttons with whatever type they last had (0 if never set), which
        // matters because rows are recycled.
        if (item.duty == 0)
        {
            mButtonLeft.Init(2, this);
            mButtonRight.Init(3, this);
        }
        else if (item.duty == 1)
        {
            mButtonLeft.Init(0, this);
            mButtonRight.Init(1, this);
        }
    }
}
/// <summary>
/// Recycling list for join applications. It keeps six row objects under this transform and fills
/// them from SociatyManagerUI.sApplyList.
/// </summary>
public class SociatyJoinItemManager : UIWrapContent
{
    private int Count;
    /// <summary>
    /// Number of row objects kept; missing ones are cloned from the first child.
    /// </summary>
    private int MaxSize = 6;
    private GameObject TempObj;//用来参照物体
    /// <summary>
    /// Sets which row objects are active for InCount entries, then hands InCount - 1 to Init. The
    /// branch that runs depends on the current child count, and each branch applies a slightly
    /// different activation rule.
    /// </summary>
    public void InitGridItemGameObj(int InCount)
    {
        this.itemSize = 88;
        // Exactly six rows: the first InCount are active. For example, InCount 4 activates
        // children 0 to 3 and hides 4 and 5.
        if (this.transform.childCount == MaxSize)
        {
            for (int i = 0, imax = MaxSize; i < imax; ++i)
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
        else if (this.transform.childCount > InCount)
        {
            for (int child = 0, len = MaxSize; child < len; child++)
            {
                if (child >= this.transform.childCount)
                {
                    break;
                }
                if (child > InCount)
                {
                    if (this.transform.GetChild(child) != null)
                    {
                        this.transform.GetChild(child).gameObject.SetActive(false);
                    }
                }
                else if (this.transform.GetChild(child) != null)
                {
                    if (InCount != 0)
                    {
                        this.transform.GetChild(child).gameObject.SetActive(true);
                    }
                    else
                    {
                        this.transform.GetChild(child).gameObject.SetActive(false);
                    }
                }
            }
        }
        else
        {
            // Child count at or below InCount: all current rows are shown, then clones of child 0
            // fill up to six. At least one child must already exist, or GetChild(0) throws.
            for (int child = 0; child < this.transform.childCount; child++)
            {
                if (this.transform.GetChild(child) != null)
                {
                    this.transform.GetChild(child).gameObject.SetActive(true);
                }
            }
            //补齐
            int childno = MaxSize - this.transform.childCount;            
            if (TempObj == null)
            {
                TempObj = this.transform.GetChild(0).gameObject;
            }
            for (int num = 0; num < childno; num++)
            {
                GameObject go = Instantiate(TempObj, TempObj.transform.position, TempObj.transform.rotation) as GameObject;
                // Setting transform.parent keeps the world transform, so local position, rotation
                // and scale are reset after reparenting.
                go.transform.parent = this.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localEulerAngles = Vector3.zero;
                go.transform.localScale = Vector3.one;
            }

            // Same rule as the six-row branch, now that six rows exist.
            for (int i = 0, imax = MaxSize; i < imax; ++i)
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
        // With InCount 0 this passes -1.
        Init(InCount - 1); //因为只有6个实际Sprite 始终有一个保留在上面 所以ALLItemNumber传递是实际格子数量 - 1，保证最下面一个格子露出一段距离，实际始终有7个格子
    }
    /// <summary>
    /// Reads the count each time the component is enabled, which is how SociatyManagerUI refreshes
    /// it. sApplyList must be assigned before this runs.
    /// </summary>
    void OnEnable()
    {
        Count = SociatyManagerUI.sApplyList.Count;
        InitGridItemGameObj(Count);
    }

	/// <summary>
	/// Indices past the end of sApplyList leave the row untouched. SociatyJoinItem is added on
	/// first use and re-initialized on every call.
	/// </summary>
	protected override void UpdateItem(Transform item, int index)
	{
		if (SociatyManagerUI.sApplyList.Count > index)
		{
            SociatyJoinItem comm = item.gameObject.GetComponent<SociatyJoinItem>();
            if (comm == null)
            {
                comm = item.gameObject.AddComponent<SociatyJoinItem>();
                
            }
            comm.Init(SociatyManagerUI.sApplyList[index]);
		}
	}
}

/// <summary>
/// Recycling list of the members the local player may manage. It is built on enable from the shared
/// member list and shown in six row objects.
/// </summary>
public class SociatyManagerItemManager : UIWrapContent
{
    private int Count;    
    private int MaxSize = 6;
    private GameObject TempObj;//用来参照物体

    /// <summary>
    /// Filtered and sorted copy that UpdateItem reads; it is rebuilt on every enable.
    /// </summary>
    private List<GuildMemberItem> mServerMembersList = new List<GuildMemberItem>();

    /// <summary>
    /// Same layout rules as SociatyJoinItemManager's version, except in the branch that clones
    /// rows.
    /// </summary>
    public void InitGridItemGameObj(int InCount)
    {
        this.itemSize = 88;
        if (this.transform.childCount == MaxSize)
        {
            for (int i = 0, imax = MaxSize; i < imax; ++i)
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
        else if (this.transform.childCount > InCount)
        {
            for (int child = 0, len = MaxSize; child < len; child++)
            {
                if (child >= this.transform.childCount)
                {
                    break;
                }
                if (child > InCount)
                {
                    if (this.transform.GetChild(child) != null)
                    {
                        this.transform.GetChild(child).gameObject.SetActive(false);
                    }
                }
                else if (this.transform.GetChild(child) != null)
                {
                    if (InCount != 0)
                    {
                        this.transform.GetChild(child).gameObject.SetActive(true);
                    }
                    else
                    {
                        this.transform.GetChild(child).gameObject.SetActive(false);
                    }
                }
            }
        }
        else
        {
            int visitCount = this.transform.childCount;
            for (int child = 0; child < this.transform.childCount; child++)
            {
                if (this.transform.GetChild(child) != null)
                {
                    this.transform.GetChild(child).gameObject.SetActive(true);
                }
            }
            //补齐
            int childno = MaxSize - this.transform.childCount;

            if (TempObj == null)
            {
                TempObj = this.transform.GetChild(0).gameObject;
            }
            for (int num = 0; num < childno; num++)
            {

                GameObject go = Instantiate(TempObj, TempObj.transform.position, TempObj.transform.rotation) as GameObject;
                go.transform.parent = this.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localEulerAngles = Vector3.zero;
                go.transform.localScale = Vector3.one;
                // Clones whose position would fall past InCount start hidden. For example, 2
                // existing rows with InCount 3 gives 4 clones: the first stays active (0 + 2 + 1 =
                // 3, not above 3) and the other three are hidden.
                if (num + visitCount + 1 > InCount)
                {
                    go.SetActive(false);
                }
            }
        }
        Init(InCount - 1); //因为只有6个实际Sprite 始终有一个保留在上面 所以ALLItemNumber传递是实际格子数量 - 1，保证最下面一个格子露出一段距离，实际始终有7个格子
    }
    /// <summary>
    /// Builds the list from the local player's m_SociatyStep. Step 2 includes every member except
    /// the player. Step 1 includes only members whose duty is below 1, which also leaves out the
    /// player. Any other step leaves the list empty, so no rows show.
    /// </summary>
    void OnEnable()
    {
        if (mServerMembersList == null)
        {
            mServerMembersList = new List<GuildMemberItem>();
        }
        mServerMembersList.Clear();
        //3大权限
        //会长权限只能将长老请离审批权限
        //长老只能将帮众踢出

        //会长
        if (HeroData.s_heroData.m_SociatyStep == 2)
        {
            for (int i = 0; i < HaveSociatyUIData.Instance().mServerMembersList.Count; i++)
            {
                if (HaveSociatyUIData.Instance().mServerMembersList[i].roleId == HeroData.s_heroData.m_RoleID)
                {
                    continue;
                }
                mServerMembersList.Add(HaveSociatyUIData.Instance().mServerMembersList[i]);
            }
        }
        //长老
        if (HeroData.s_heroData.m_SociatyStep == 1)
        {
            for (int i = 0; i < HaveSociatyUIData.Instance().mServerMembersList.Count; i++)
            {
                if (HaveSociatyUIData.Instance().mServerMembersList[i].roleId == HeroData.s_heroData.m_RoleID ||
                    HaveSociatyUIData.Instance().mServerMembersList[i].duty >= HeroData.s_heroData.m_SociatyStep)
                {
                    continue;
                }
                mServerMembersList.Add(HaveSociatyUIData.Instance().mServerMembersList[i]);
            }
        }
        // Sorted by duty, highest first. List.Sort is not stable, so members with equal duty may
        // appear in any order.
        mServerMembersList.Sort(SortByStep);
        Count = mServerMembersList.Count;
        InitGridItemGameObj(Count);
    }
    /// <summary>
    /// Returns -1 when obj1 has the higher duty, which puts higher duties earlier.
    /// </summary>
    private int SortByStep(GuildMemberItem obj1, GuildMemberItem obj2)
    {
        if (obj1.duty > obj2.duty)
        {
            return -1;
        }
        else if (obj1.duty < obj2.duty)
        {
            return 1;
        }
        return 0;
    }
    /// <summary>
    /// Indices beyond the filtered list are skipped. SociatyManagerItem is added on first use, and
    /// its Awake then adds the row's SociatyButtons.
    /// </summary>
    protected override void UpdateItem(Transform item, int index)
    {
        if (mServerMembersList.Count > index)
        {
            SociatyManagerItem comm = item.gameObject.GetComponent<SociatyManagerItem>();
            if (comm == null)
            {
                comm = item.gameObject.AddComponent<SociatyManagerItem>();

            }
            comm.Init(mServerMembersList[index]);
        }
    }
}

/// <summary>
/// Window controller. It finds child objects in Awake, switches between the manager and join
/// panels, checks join-level edits, and applies server results polled from SociatyManagerUIData
/// flags in Update.
/// </summary>
public class SociatyManagerUI : MonoBehaviour
{
    /// <summary>
    /// Applicant list read by SociatyJoinItemManager on enable and in UpdateItem; other code must
    /// assign it before the join panel is enabled.
    /// </summary>
    public static List<GuildApplyItem> sApplyList;


    private GameObject mManagerPanel;
    private GameObject mJoinPanel;

    private UILabel mSociatyCount;
    private UILabel mJoinLevel;

    private UISprite mSelectFreeJoin;
    private UISprite mSelectCheckJoin;

    private SociatyManagerItemManager mManagerItemManager;
    private SociatyJoinItemManager mManagerJoinItemManager;
    private UIScrollView mScrollViewManager;
    private UIScrollView mScrollViewJoin;
    /// <summary>
    /// Set when a level or join-mode request is sent. Update applies the pending change only when
    /// ServerFlag arrives, so the label and shared data stay unchanged until then.
    /// </summary>
    private bool mChangeLevel = false;
    private bool mChangeCheck = false;
    /// <summary>
    /// Pending level as text; it is parsed back into levelLimit when ServerFlag is handled.
    /// </summary>
    private string mChangeLevelValue = string.Empty;
    private TweenScale m_TweenScale;
    // Use this for initialization
	void Awake () {        
        mManagerPanel = gameObject.transform.FindChild("Manager").gameObject;
        mScrollViewManager = mManagerPanel.transform.FindChild("SociatyList").GetComponent<UIScrollView>();
        mManagerItemManager = mManagerPanel.transform.FindChild("SociatyList/Table").gameObject.AddComponent<SociatyManagerItemManager>();


        mJoinPanel = gameObject.transform.FindChild("Join").gameObject;
        mScrollViewJoin = mJoinPanel.transform.FindChild("SociatyList").GetComponent<UIScrollView>();
        mManagerJoinItemManager = mJoinPanel.transform.FindChild("SociatyList/Table").gameObject.AddComponent<SociatyJoinItemManager>();

        

        mSociatyCount = mManagerPanel.transform.FindChild("Value").GetComponent<UILabel>();

        GameObject obj = mJoinPanel.transform.FindChild("FreeJoin").FindChild("ButtonBG").gameObject;
        obj.AddComponent<UIEventListener>().onClick = OnClickFreeJoin;
        mSelectFreeJoin = mJoinPanel.transform.FindChild("FreeJoin").FindChild("Select").GetComponent<UISprite>();

        obj = mJoinPanel.transform.FindChild("CheckJoin").FindChild("ButtonBG").gameObject;
        obj.AddComponent<UIEventListener>().onClick = OnClickCheckJoin;
        mSelectCheckJoin = mJoinPanel.transform.FindChild("CheckJoin").FindChild("Select").GetComponent<UISprite>();

        mJoinLevel = mJoinPanel.transform.FindChild("Level").gameObject.GetComponent<UILabel>();
        // Read here and again in InitItem, so the label shows levelLimit each time the join panel
        // is shown.
        mJoinLevel.text = HaveSociatyUIData.Instance().mSociatyItem.levelLimit + string.Empty;

        GameObject left = mJoinPanel.transform.FindChild("Left").gameObject;
        left.AddComponent<UIEventListener>().onClick = OnClickLeft;
        GameObject right = mJoinPanel.transform.FindChild("Right").gameObject;
        right.AddComponent<UIEventListener>().onClick = OnClickRight;


        gameObject.transform.FindChild("Close").gameObject.AddComponent<UIEventListener>().onClick = OnClickClose;

        m_TweenScale = transform.GetComponent<TweenScale>();
	}

    private void OnClickClose(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        SociatyUIData.Instance().SetFlag(4096, 0);
    }
    private void OnClickLeft(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // 0 lowers the limit by one; 1 raises it.
        LevelChangeEnd(0);
    }
    private void OnClickRight(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        LevelChangeEnd(1);
    }
    /// <summary>
    /// Shows member counts as current over maximum, for example 12 / 30.
    /// </summary>
    public void Init(GuildItem data)
    {        
        mSociatyCount.text = data.currentMember + " / " + data.maxMember;
    }
    void OnDisable()
    {
    }
    /// <summary>
    /// Used for the informational OK dialogs; it only unsubscribes itself, so clickEvent does not
    /// keep stale handlers.
    /// </summary>
    private void HandleMessage(int id)
    {
        ConfirmationUI.sConfirmationUI.clickEvent -= HandleMessage;
    }
    /// <summary>
    /// Starts from the stored levelLimit, not the label. With levelLimit 10, two right clicks
    /// before ServerFlag both request 11.
    /// </summary>
    private void LevelChangeEnd(int type)
    {
        int level = HaveSociatyUIData.Instance().mSociatyItem.levelLimit;
        if (type == 0)
        {
            level -= 1;
        }
        else
        {
            level += 1;
        }
        // Only m_SociatyStep 2 may change the limit; lower steps get a message instead.
        if (HeroData.s_heroData.m_SociatyStep < 2)
        {
            ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.SOCIATYMANAGERUI_96_0, 1);
            return;                  
        }
        // A limit of exactly 0 is refused, so lowering from 1 is blocked. A limit above the
        // player's own level is refused as well.
        if (level == 0)
        {
            ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.SOCIATYMANAGERUI_101_0, 1);
            return;
        }
        if (level > HeroData.s_heroData.m_Level)
        {
            ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.SOCIATYMANAGERUI_106_0, 1);
            return;            
        }
        mChangeLevel = true;
        mChangeLevelValue = level + string.Empty;
        // Sends the current join mode unchanged with the new level; the label changes only when
        // Update sees ServerFlag.
        MessageSendManager.Instance().SendProto925(HaveSociatyUIData.Instance().mSociatyItem.checkable, level);
    }
    /// <summary>
    /// Rebuilds the visible list on every show and replays the scale tween from its start.
    /// </summary>
    void OnEnable()
    {
        InitItem();
        SociatyUIData.Instance().mCloseType = SociatyClosePanelType.CloseManagerPanel;

        if (m_TweenScale != null)
        {
            m_TweenScale.ResetToBeginning();
            m_TweenScale.enabled = true;
        }
    }
    /// <summary>
    /// mType 0 shows the member panel and 1 the join panel; any other value leaves both panels as
    /// they were.
    /// </summary>
    private void InitItem()
    {
        if (SociatyManagerUIData.Instance().mType == 0)
        {
            mManagerPanel.gameObject.SetActive(true);
            mJoinPanel.gameObject.SetActive(false);
            // Disabling and then enabling forces the manager's OnEnable to run again, which
            // rebuilds its rows even if it was already enabled.
            mManagerItemManager.enabled = false;
            mManagerItemManager.enabled = true;
            // The scroll view returns to its starting position after the rows are rebuilt.
            mScrollViewManager.ResetPosition();
        }
        else if (SociatyManagerUIData.Instance().mType == 1)
        {
            mManagerPanel.gameObject.SetActive(false);
            mJoinPanel.gameObject.SetActive(true);
            
            mManagerJoinItemManager.enabled = false;
            mManagerJoinItemManager.enabled = true;
            mScrollViewJoin.ResetPosition();

            mJoinLevel.text = HaveSociatyUIData.Instance().mSociatyItem.levelLimit + string.Empty;
            // Exactly one of the two selection marks is shown, matching checkable.
            mSelectCheckJoin.gameObject.SetActive(HaveSociatyUIData.Instance().mSociatyItem.checkable);
            mSelectFreeJoin.gameObject.SetActive(!HaveSociatyUIData.Instance().mSociatyItem.checkable);
        }
    }
    /// <summary>
    /// Sends a request only when switching from free join to checked join; clicking the mode that
    /// is already selected does nothing beyond the sound.
    /// </summary>
    private void OnClickCheckJoin(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        if (HeroData.s_heroData.m_SociatyStep < 2)
        {
            ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.SOCIATYMANAGERUI_96_0, 1);
            return;
        }
        if (!HaveSociatyUIData.Instance().mSociatyItem.checkable)
        {
            // The level is parsed from the label, which holds levelLimit as digits; non-numeric
            // text would make int.Parse throw.
            MessageSendManager.Instance().SendProto925(true, int.Parse(mJoinLevel.text));
            mChangeCheck = true;
        }
    }
    private void OnClickFreeJoin(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        if (HeroData.s_heroData.m_SociatyStep < 2)
        {
            ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.SOCIATYMANAGERUI_96_0, 1);
            return;
        }
        if (HaveSociatyUIData.Instance().mSociatyItem.checkable)
        {
            MessageSendManager.Instance().SendProto925(false, int.Parse(mJoinLevel.text));
            mChangeCheck = true;
        }
    }
	// Update is called once per frame
	void Update () {        
        // Handles at most one flag per frame, in the order ManagerFlag, JoinFlag, ServerFlag. Each
        // flag is cleared after its work, so a flag that is set again is handled again.
        if (SociatyManagerUIData.Instance().CheckFlag((int)SociatyManagerFlag.ManagerFlag, 0))
        {
            if (SociatyManagerUIData.Instance().mType == 0)
            {
                mSociatyCount.text = HaveSociatyUIData.Instance().mSociatyItem.currentMember + "/" + HaveSociatyUIData.Instance().mSociatyItem.maxMember;
            }
            InitItem();

            SociatyManagerUIData.Instance().ClearFlag((int)SociatyManagerFlag.ManagerFlag, 0);
        }
        else if (SociatyManagerUIData.Instance().CheckFlag((int)SociatyManagerFlag.JoinFlag, 0))
        {
            // JoinFlag drops the pending level, so a later ServerFlag will not apply it.
            mChangeLevel = false;
            mChangeLevelValue = HaveSociatyUIData.Instance().mSociatyItem.levelLimit + string.Empty;
            SociatyManagerUIData.Instance().ClearFlag((int)SociatyManagerFlag.JoinFlag, 0);
        }
        else if (SociatyManagerUIData.Instance().CheckFlag((int)SociatyManagerFlag.ServerFlag, 0))
        {
            if (mChangeCheck)
            {
                mChangeCheck = false;
                // The mode is flipped locally rather than read back. This matches the request
                // because the click handlers only send the opposite of the current checkable.
                HaveSociatyUIData.Instance().mSociatyItem.checkable = !HaveSociatyUIData.Instance().mSociatyItem.checkable;
                mSelectCheckJoin.gameObject.SetActive(HaveSociatyUIData.Instance().mSociatyItem.checkable);
                mSelectFreeJoin.gameObject.SetActive(!HaveSociatyUIData.Instance().mSociatyItem.checkable);
            }
            if (mChangeLevel)
            {
                mChangeLevel = false;
                mJoinLevel.text = mChangeLevelValue;
                // levelLimit changes only here, so the next LevelChangeEnd starts from the value
                // applied on ServerFlag.
                HaveSociatyUIData.Instance().mSociatyItem.levelLimit = int.Parse(mChangeLevelValue);
                mChangeLevelValue = string.Empty;
            }
            SociatyManagerUIData.Instance().ClearFlag((int)SociatyManagerFlag.ServerFlag, 0);
        }
	}
    
}
