/*
 * Holds the shared state and NGUI behaviours for a hero comment forum and a friends screen.
 * ForumUIData keeps static state filled from server responses: a panel response replaces or
 * extends the comment list, sets refresh flags, and either requests the forum UI or re-shows it,
 * and the load callbacks parent the loaded objects and attach ForumUI or ForumItemUI. The friend
 * classes share the FriendUIData singleton, mainly its current tab (mCurTag), selected row
 * (mCurSelectItem) and id list. FriendTagType switches tabs and requests each tab's data,
 * FriendItem fills a row and wires its buttons to send requests, and FriendItemButtonManager
 * styles those buttons. FriendInfoPanel shows the selected friend, and QianMingPanel edits the
 * player's signature.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// All members are static, so the forum list, flags and cooldown persist between openings of the
/// panel.
/// </summary>
public class ForumUIData
{
    /// <summary>
    /// Stays null until NotifyForumUILoad stores the loaded object, and RefreshForumPanel uses that
    /// null check to decide between loading and re-showing.
    /// </summary>
    public static GameObject s_pForumUI = null;
    public static ForumUI s_pForumUIComp = null;
    /// <summary>
    /// Must be assigned before NotifyForumItemUILoad runs, because each loaded item is parented
    /// under its transform.
    /// </summary>
    public static UITable s_pForumTable = null;
    /// <summary>
    /// Entries are keyed by m_ID, so a later response updates an existing entry in place rather
    /// than adding a second one.
    /// </summary>
    public static List<ForumInfo> s_pForumInfo = new List<ForumInfo>();

    // 刷新界面
    public static bool s_bRefreshPanel = false;
    /// <summary>
    /// Set by RefreshForumLike to the id of the comment whose like count was just updated.
    /// </summary>
    public static string s_bRefreshForumLikeID = string.Empty;
    /// <summary>
    /// When true, RefreshForumPanel keeps the current entries and merges the new page into them
    /// instead of clearing the list first.
    /// </summary>
    public static bool s_bAddForumInfo = false;

    // 英雄的tid
    public static int s_nHeroID;
    // 上次点赞或评论的时间(服务器时间)
    public static long s_nLastTime;
    // 是否请求到最后一条数据
    public static int s_nEnd;
    // 倒计时时间
    public static int s_nCD;
    // 倒计时时间
    public static float s_nCurCD;

    /// <summary>
    /// Linear search that returns the first entry with a matching id, or null when the list is
    /// empty or has no match.
    /// </summary>
    public static ForumInfo GetForumFromID(string id)
    {
        foreach (ForumInfo info in s_pForumInfo)
        {
            if(info.m_ID == id)
            {
                return info;
            }
        }

        return null;
    }

    public static void RefreshForumPanel(heroforum.C1500_HeroForumPanelRespMessage pMsg)
    {
        // Without the append flag the response fully replaces the list, so comments absent from it
        // disappear.
        if(!s_bAddForumInfo)
        {
            s_pForumInfo.Clear();
        }

        s_nLastTime = pMsg.lastCommentTime;
        s_nEnd = pMsg.reachEnd;
        s_nHeroID = pMsg.heroTid;
        s_nCD = pMsg.commentCd;
        // Sets the timestamp back by the cooldown, so the time elapsed since s_nCurCD already
        // equals s_nCD; for example, at 100 s with commentCd 30 it becomes 70. RefreshForumComment
        // later resets it to the current time.
        s_nCurCD = Time.realtimeSinceStartup - s_nCD;

        // Known ids are refreshed in place and keep their position, while unknown ids are appended
        // in the order the server sent them.
        foreach(heroforum.HeroCommentItem item in pMsg.commentItems)
        {
            ForumInfo info = ForumUIData.GetForumFromID(item.id);

            if(info == null)
            {
                info = new ForumInfo();
                info.m_ID = item.id;
                s_pForumInfo.Add(info);
            }

            info.m_ID = item.id;
            info.m_Name = item.roleName;
            info.m_Good = item.likNum;
            info.m_Level = item.roleLevel;
            info.m_Info = item.content;
            info.m_Icon = item.icons;
            info.m_nFrame = item.iconsFrame;            
        }

        // Set before the UI is loaded or re-shown, so the list is flagged as changed whichever
        // branch runs.
        s_bRefreshPanel = true;

        // The first response issues the load request, and NotifyForumUILoad fills s_pForumUI;
        // later responses only reactivate the existing object.
        if (s_pForumUI == null)
	    {
            ResManager.Instance().LoadForumUI(TextManager.GetUIDataPath("UI/UIData/UI_Forum"));
        }
        else
        {
            s_pForumUI.SetActive(true);
        }
    }

    /// <summary>
    /// Shows the success message over the forum UI, calls RemoveComment on the UI component and
    /// restarts the cooldown from now. s_pForumUIComp must already exist by this point.
    /// </summary>
    public static void RefreshForumComment(heroforum.C1501_HeroForumCommentRespMessage pMsg)
    {
        PopMsgData.Instance().ShowPopMsg(TextIndex.FORUM_COMMENT_OK, s_pForumUI, 1f);
        s_pForumUIComp.RemoveComment(null);
        s_nCurCD = Time.realtimeSinceStartup;
    }

    public static void RefreshForumLike(heroforum.C1502_HeroForumLikeRespMessage pMsg)
    {
        // A like for a comment that is not in the current list is ignored, and the refresh id
        // stays unchanged.
        ForumInfo info = ForumUIData.GetForumFromID(pMsg.commentId);

        if (info != null)
        {
            info.m_Good = pMsg.likeNum;
            s_bRefreshForumLikeID = pMsg.commentId;
        }
    }

    public static void NotifyForumUILoad(GameObject pObj)
    {
        // Stored before the component is added, since AddComponent runs Awake immediately on an
        // active object.
        s_pForumUI = pObj;

        GameObject root2 = UIManager.Instance().GetUIRoot2();
        // Parents the panel under the second UI root before initialising it, then attaches
        // ForumUI.
        pObj.transform.parent = root2.transform;
        UtilTools.InitGameObject(pObj);

        s_pForumUIComp = s_pForumUI.AddComponent<ForumUI>();
    }

    public static void NotifyForumItemUILoad(GameObject pObj)
    {
        pObj.transform.parent = s_pForumTable.transform;
        UtilTools.InitGameObject(pObj);
        ForumItemUI itemUI = pObj.AddComponent<ForumItemUI>();
        // Asks the table to lay out its children again so that the new item takes its place in the
        // list.
        s_pForumTable.repositionNow = true;
    }
}

/// <summary>
/// Styles one friend-row button (background sprite, main icon, small icon, label text and colour)
/// for a FriendButtonType. Child lookups are done lazily on the first InitButton call.
/// </summary>
public class FriendItemButtonManager : MonoBehaviour
{
    private UISprite mButtonIcon;
    private UISprite mIcon;
    private UISprite mSmallIcon;
    private UILabel mLabel;
    /// <summary>
    /// Label tints used by the button states, given as RGBA in the 0–1 range.
    /// </summary>
    private static Color White = new Color(0.76f, 0.76f, 0.76f, 1f);
    private static Color Yellow = new Color(0.971f, 0.635f, 0.09f, 1f);
    private static Color Red = new Color(0.9f, 0.341f, 0.13f, 1f);
    private static Color Green = new Color(0.45f, 0.7f, 0.22f, 1f);
    private bool mInit;

    /// <summary>
    /// Requires children named "Icon" and "SmallIcon" that carry UISprite components. The label is
    /// the first UILabel found on this object or its children.
    /// </summary>
    void Init()
    {
        mButtonIcon = gameObject.GetComponent<UISprite>();
        mIcon = gameObject.transform.FindChild("Icon").GetComponent<UISprite>();
        mSmallIcon = gameObject.transform.FindChild("SmallIcon").GetComponent<UISprite>();
        mLabel = gameObject.GetComponentInChildren<UILabel>();
        mInit = true;
    }

    public void InitButton(FriendButtonType type)
    {
        if (!mInit)
        {
            Init();
        }

        // Fallback lookup by the child name "Label" when no label was cached.
        if (mLabel == null)
        {
            mLabel = transform.FindChild("Label").GetComponent<UILabel>();
        }

        // Circular "Friend_Quan" states show the main icon, and UnGive and UnReceive also show the
        // small icon. Give and Applay use "NewCampaignRight" with both icons hidden and a yellow
        // label. Any type not listed leaves the button unchanged.
        switch (type)
        {
            case FriendButtonType.UnGive:
                mButtonIcon.spriteName = "Friend_Quan";
                mIcon.spriteName = "FriendTiLi";
                mSmallIcon.spriteName = "FriendGive";
                mSmallIcon.gameObject.SetActive(true);
                mIcon.gameObject.SetActive(true);
                mLabel.text = TextIndex.Give;
                mLabel.color = White;
                break;
            case FriendButtonType.Give:
                mButtonIcon.spriteName = "NewCampaignRight";
                mSmallIcon.gameObject.SetActive(false);
                mIcon.gameObject.SetActive(false);
                mLabel.text = TextIndex.Give2;
                mLabel.color = Yellow;
                break;
            case FriendButtonType.UnReceive:
                mButtonIcon.spriteName = "Friend_Quan";
                mIcon.spriteName = "FriendTiLi";
                mSmallIcon.spriteName = "FriendGet";
                mSmallIcon.gameObject.SetActive(true);
                mIcon.gameObject.SetActive(true);
                mLabel.text = TextIndex.POWERPACKAGE_65_0;
                mLabel.color = White;
                break;
            case FriendButtonType.UnApplay:
                mButtonIcon.spriteName = "Friend_Quan";
                mIcon.spriteName = "ShenQing";
                mSmallIcon.gameObject.SetActive(false);
                mIcon.gameObject.SetActive(true);
                mLabel.text = TextIndex.Apply;
                mLabel.color = White;
                break;
            case FriendButtonType.Applay:
                mButtonIcon.spriteName = "NewCampaignRight";
                mSmallIcon.gameObject.SetActive(false);
                mIcon.gameObject.SetActive(false);
                mLabel.text = TextIndex.Apply2;
                mLabel.color = Yellow;
                break;
            case FriendButtonType.Agree:
                mButtonIcon.spriteName = "Friend_Quan";
                mIcon.spriteName = "TongYi";
                mSmallIcon.gameObject.SetActive(false);
                mIcon.gameObject.SetActive(true);
                mLabel.text = TextIndex.Agree;
                mLabel.color = Green;
                break;
            case FriendButtonType.Refuse:
                mButtonIcon.spriteName = "Friend_Quan";
                mIcon.spriteName = "JuJue";
                mSmallIcon.gameObject.SetActive(false);
                mIcon.gameObject.SetActive(true);
                mLabel.text = TextIndex.Refuse;
                mLabel.color = Red;
                break;
        }
    }
} 

/// <summary>
/// One row in the friend lists: it fills its labels from a social.SocialFriendItem and configures
/// two buttons according to the current tab.
/// </summary>
public class FriendItem : MonoBehaviour
{
    private UILabel mName;
    private UISprite mIcon;
    private UILabel mLevel;
    private UILabel mZhanLi;
    private UILabel mLastTime;
    private GameObject mVip;
    private UILabel mVipLevel;
    private UIEventListener mButtonRight;
    private UIEventListener mButtonMiddle;
    private FriendItemButtonManager mButtonRightManager;
    private FriendItemButtonManager mButtonMiddleManager;

    /// <summary>
    /// Set by Init. Every click handler reads roleId from it, so Init must run before any button is
    /// used.
    /// </summary>
    public social.SocialFriendItem mData;


    /// <summary>
    /// Inits the obj.
    /// </summary>
    private void Awake()
    {
        // Expects this exact child hierarchy; a missing child makes the lookup fail during Awake.
        mName = transform.FindChild("Name").GetComponent<UILabel>();
        mLevel = transform.FindChild("Level/Level").GetComponent<UILabel>();
        mZhanLi = transform.FindChild("ZhanLiValue").GetComponent<UILabel>();
        mLastTime = transform.FindChild("LastTime").GetComponent<UILabel>();
        mIcon = transform.FindChild("Icon").GetComponent<UISprite>();
        // The icon listener is added only once, here, and OnClickIcon itself checks which tab is
        // active.
        mIcon.gameObject.AddComponent<UIEventListener>().onClick = OnClickIcon;

        mVip = transform.FindChild("VipIcon").gameObject;
        mVipLevel = mVip.GetComponentInChildren<UILabel>();

        // Button3 is the right button and Button2 the middle one. Each gets a listener and a style
        // manager here, while their onClick targets are assigned in Init according to the tab.
        mButtonRight = transform.FindChild("Button3").gameObject.AddComponent<UIEventListener>();
        mButtonRightManager = mButtonRight.gameObject.AddComponent<FriendItemButtonManager>();

        mButtonMiddle = transform.FindChild("Button2").gameObject.AddComponent<UIEventListener>();
        mButtonMiddleManager = mButtonMiddle.gameObject.AddComponent<FriendItemButtonManager>();
    }

    public void Apply()
    {
        // Changes only the look; onClick stays OnClickApply.
        mButtonRightManager.InitButton(FriendButtonType.Applay);
    }

    public void Receive()
    {
        mButtonMiddle.gameObject.SetActive(false);
    }

    public void Give()
    {
        mButtonRightManager.InitButton(FriendButtonType.Give);
    }

    /// <summary>
    /// Replaces the shared id list with this row's role id and remembers this row as the current
    /// selection before sending 228. OnClickRefuse (231) and OnClickAgree (230) follow the same
    /// steps.
    /// </summary>
    private void OnClickApply(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        FriendUIData.Instance().mIDList.Clear();
        FriendUIData.Instance().mIDList.Add(mData.roleId);
        FriendUIData.Instance().mCurSelectItem = this;
        MessageSendManager.Instance().SendProto228(FriendUIData.Instance().mIDList);
    }

    private void OnClickRefuse(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        FriendUIData.Instance().mIDList.Clear();
        FriendUIData.Instance().mIDList.Add(mData.roleId);
        FriendUIData.Instance().mCurSelectItem = this;
        MessageSendManager.Instance().SendProto231(FriendUIData.Instance().mIDList);
    }

    private void OnClickAgree(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        FriendUIData.Instance().mIDList.Clear();
        FriendUIData.Instance().mIDList.Add(mData.roleId);
        FriendUIData.Instance().mCurSelectItem = this;
        MessageSendManager.Instance().SendProto230(FriendUIData.Instance().mIDList);
    }

    /// <summary>
    /// Sends the single role id directly instead of using the shared list; OnClickReceive does the
    /// same with 222.
    /// </summary>
    private void OnClickGive(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        FriendUIData.Instance().mCurSelectItem = this;
        MessageSendManager.Instance().SendProto224(mData.roleId);
    }

    private void OnClickReceive(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        FriendUIData.Instance().mCurSelectItem = this;
        MessageSendManager.Instance().SendProto222(mData.roleId);
    }

    private void OnClickVisit(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");        
    }

    /// <summary>
    /// Acts only on the friend-list tab. It selects this row and raises the FRIEND_INFO flag, and
    /// FriendInfoPanel then reads the selection. mCurTag must be non-null here.
    /// </summary>
    private void OnClickIcon(GameObject obj)
    { 
        if (FriendUIData.Instance().mCurTag.mType == FriendTag.FriendList)
        {
            AudioManager.Instance().PlayUIAudio("ButtonOK");
            FriendUIData.Instance().mCurSelectItem = this;
            FriendUIData.Instance().SetFlag(FriendUIData.FriendUIFlag.FRIEND_INFO);
        }
    }

    public void Init(social.SocialFriendItem data)
    {		
		mData = data;
		mZhanLi.text = data.battleScore + "";

        if (data.online == 1)
        {
            // Online rows are named "0" and offline rows "1", so sorting by name places online
            // friends first.
            gameObject.name = "0";
            mLastTime.text = TextIndex.Online;
        }
        else
        {
            gameObject.name = "1";

            mLastTime.text = TextIndex.LastLoginTime + data.offlineTime;
        }

        mName.text = data.name + "";

        mIcon.spriteName = data.icon + "";

        // The VIP badge is placed 35 units to the right of the name's end. For a name at x = -120
        // with width 80, the badge goes to x = -5.
        float vipStartX = mName.gameObject.transform.localPosition.x + mName.width + 35f;
        Vector3 vipPosition = Vector3.zero;

        // A VIP level of 0 hides the badge, and its position is changed only when it is shown.
        if (data.vipLevel == 0)
        {
            mVip.gameObject.SetActive(false);
        } 
        else
        {
            mVipLevel.text = data.vipLevel + "";
            mVip.gameObject.SetActive(true);

            vipPosition = mVip.transform.localPosition;
            vipPosition.x = vipStartX;
            mVip.transform.localPosition = vipPosition;
        }

        mLevel.text = data.level + "";
        // With no tab selected, the row is filled but its buttons and handlers keep their previous
        // state.
        if (FriendUIData.Instance().mCurTag == null)
        {
            return;
        }
        switch (FriendUIData.Instance().mCurTag.mType)
        {
            case FriendTag.FriendList:
                mButtonRight.gameObject.SetActive(true);
                // give == 1 shows the UnGive style and any other value shows Give; the middle
                // button appears only when receive == 1.
                if (data.give == 1)
                {
                    mButtonRightManager.InitButton(FriendButtonType.UnGive);
                }
                else
                {
                    mButtonRightManager.InitButton(FriendButtonType.Give);
                }
                if (data.receive == 1)
                {
                    mButtonMiddleManager.InitButton(FriendButtonType.UnReceive);
                    mButtonMiddle.gameObject.SetActive(true);
                }
                else
                {
                    mButtonMiddle.gameObject.SetActive(false);
                }
                // Handlers are assigned even when the middle button is hidden.
                mButtonRight.onClick = OnClickGive;
                mButtonMiddle.onClick = OnClickReceive;
                break;
            case FriendTag.AddFriend:
                mButtonMiddle.gameObject.SetActive(false);
                mButtonRight.gameObject.SetActive(true);
                mButtonRight.onClick = OnClickApply;
                mButtonRightManager.InitButton(FriendButtonType.UnApplay);
                break;
            case FriendTag.ApplyFreind:
                mButtonMiddle.gameObject.SetActive(true);
                mButtonRight.gameObject.SetActive(true);
                mButtonRightManager.InitButton(FriendButtonType.Agree);
                mButtonMiddleManager.InitButton(FriendButtonType.Refuse);
                mButtonRight.onClick = OnClickAgree;
                mButtonMiddle.onClick = OnClickRefuse;
                break;
            // Other tags, such as FriendBlack, leave the buttons untouched.
            default:
                break;
        }
    }
}

/// <summary>
/// Detail popup for the row stored in mCurSelectItem, with chat, delete and close buttons. Child
/// lookups happen on the first enable.
/// </summary>
public class FriendInfoPanel : MonoBehaviour
{
    private bool InitObj = false;
    private UILabel mName;
    private UILabel mId;
    private UILabel mQianMing;
    private UISprite mIcon;

    void Init()
    {
        mName = transform.FindChild("Name").GetComponent<UILabel>();
        mId = transform.FindChild("ID").GetComponent<UILabel>();
        mQianMing = transform.FindChild("QianMing").GetComponent<UILabel>();
        mIcon = transform.FindChild("Icon").GetComponent<UISprite>();
        transform.FindChild("ButtonChat/ButtonBG").gameObject.AddComponent<UIEventListener>().onClick = OnClickChat;
        transform.FindChild("ButtonDelete/ButtonBG").gameObject.AddComponent<UIEventListener>().onClick = OnClickDelete;
        transform.FindChild("Close").gameObject.AddComponent<UIEventListener>().onClick = OnClickClose;
        InitObj = true;
    }


    private void OnEnable()
    {
        if (!InitObj)
        {
            Init();
        }
        // mCurSelectItem must be set, normally by FriendItem.OnClickIcon, before this panel is
        // enabled.
        FriendItem item = FriendUIData.Instance().mCurSelectItem;
        mName.text = item.mData.name;
        mId.text = "ID:" + item.mData.roleId;

        // A null or empty signature is shown as the default signature text.
        if (item.mData.signature == null || item.mData.signature.Length == 0)
        {
            mQianMing.text = TextIndex.Signature + TextIndex.SignDefault;
        }
        else
        {
            mQianMing.text = TextIndex.Signature + item.mData.signature;
        }

        mIcon.spriteName = item.mData.icon + "";
    }


    private void OnClickClose(GameObject obj)
    {
        gameObject.SetActive(false);
    }

    private void OnClickChat(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        // The friend UI is closed before private chat is entered with the selected friend's name
        // and role id.
        UIManager.Instance().CloseUI(GAMEUI.UI_Friend);
        ChatUIData.Instance.EntryPrivateChat(FriendUIData.Instance().mCurSelectItem.mData.name, FriendUIData.Instance().mCurSelectItem.mData.roleId);
    }

    /// <summary>
    /// A result of -1 sends nothing, and any other id sends 226 for the selected friend. The
    /// handler always unsubscribes itself, so the next confirmation dialog cannot trigger a
    /// deletion.
    /// </summary>
    private void HandlePanel(int id)
    {
        if(id != -1)
        {
            MessageSendManager.Instance().SendProto226(FriendUIData.Instance().mCurSelectItem.mData.roleId);
        }

        ConfirmationUI.sConfirmationUI.clickEvent -= HandlePanel;
    }

    private void OnClickDelete(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        // Subscribes before showing, so the dialog's result reaches HandlePanel.
        ConfirmationUI.sConfirmationUI.clickEvent += HandlePanel;
        ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.DeleteFriend);
    }

}

/// <summary>
/// One tab of the friend screen. Clicking it moves the selection to this tab and requests that
/// tab's data.
/// </summary>
public class FriendTagType : MonoBehaviour
{
    public FriendTag mType;
    private UISprite mSelect;
    private UISprite mIcon;
    private GameObject mRedPoint;

    private void Awake()
    {
        mSelect = gameObject.GetComponent<UISprite>();
        gameObject.AddComponent<UIEventListener>().onClick = OnClickTag;
        mIcon = gameObject.transform.FindChild("Select").GetComponent<UISprite>();
    }

    private void OnClickTag(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // Clicking the active tab does nothing. mCurTag must already be set, for example by an
        // earlier Select call.
        if (mType == FriendUIData.Instance().mCurTag.mType)
        {
            return;
        }

        // The blacklist tab only shows a message and keeps the current tab selected.
        if (mType == FriendTag.FriendBlack)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.SOCIATYDETAILINFOPANEL_39_0,null,1f);
            return;
        }
        // Select sets mCurTag to this tab, so the switch below reads this tab's type.
        FriendUIData.Instance().mCurTag.UnSelect();
        Select();
        switch (FriendUIData.Instance().mCurTag.mType)
        {
            case FriendTag.FriendList:
                // The friend list restarts at page 1 and sends that page number with 221.
                FriendUIData.Instance().mCurPage = 1;
                MessageSendManager.Instance().SendProto221(FriendUIData.Instance().mCurPage);
                break;
            case FriendTag.AddFriend:
                MessageSendManager.Instance().SendProto227();
                break;
            case FriendTag.ApplyFreind:
                FriendUIData.Instance().mCurPage = 1;
                // The red point is looked up on first use and hidden when the apply tab is opened.
                if (mRedPoint == null)
                {
                    mRedPoint = transform.FindChild("RedPoint").gameObject;
                }
                mRedPoint.gameObject.SetActive(false);
                MessageSendManager.Instance().SendProto233();
                break;
        }
    }

    /// <summary>
    /// Tags other than the three listed keep their icon sprite, and MakePixelPerfect resizes the
    /// icon to the sprite's own size.
    /// </summary>
    public void UnSelect()
    {
        mSelect.spriteName = "TabUnselect";
        switch (mType)
        {
            case FriendTag.FriendList:
                mIcon.spriteName = "FriendList_UnSelect";
                break;
            case FriendTag.AddFriend:
                mIcon.spriteName = "FriendAdd_UnSelect";
                break;
            case FriendTag.ApplyFreind:
                mIcon.spriteName = "FriendApplay_UnSelect";
                break;
        }
        mIcon.MakePixelPerfect();
    }

    public void Select()
    {
        // Claims the shared current-tag slot before restyling, so FriendUIData always refers to
        // the tab shown as selected.
        FriendUIData.Instance().mCurTag = this;
        mSelect.spriteName = "TabSelect";
        switch (mType)
        {
            case FriendTag.FriendList:
                mIcon.spriteName = "FriendList_Select";
                break;
            case FriendTag.AddFriend:
                mIcon.spriteName = "FriendAdd_Select";
                break;
            case FriendTag.ApplyFreind:
                mIcon.spriteName = "FriendApplay_Select";
                break;
        }
        mIcon.MakePixelPerfect();
    }

}

/// <summary>
/// Signature editor that shows the current signature and sends a new one when it has changed and is
/// no more than 20 characters long.
/// </summary>
public class QianMingPanel : MonoBehaviour
{
    UIInput mInput;

    private void Awake()
    {
        mInput = transform.FindChild("Input").gameObject.GetComponent<UIInput>();
        transform.FindChild("ButtonOK/ButtonBG").gameObject.AddComponent<UIEventListener>().onClick = OnClickOK; 
        transform.FindChild("ButtonQuit/ButtonBG").gameObject.AddComponent<UIEventListener>().onClick = OnClickClose;
    }

    private void OnEnable()
    {

        // Runs the Awake lookups again when mInput is still null at enable time.
        if (mInput == null)
        {
            Awake();
        }

        // Only the input's label is set, either to the current signature or to the default text;
        // mInput.value is not changed.
        if (FriendUIData.Instance().mSignature == null || FriendUIData.Instance().mSignature.Length == 0)
        {
            mInput.label.text = TextIndex.SignDefault;
        }
        else
        {
            mInput.label.text = FriendUIData.Instance().mSignature;
        }
    }

    private void OnClickOK(GameObject obj)
    {
        // An unchanged signature sends nothing.
        if (mInput.value.Equals(FriendUIData.Instance().mSignature))
        {
            return;
        }

        // Length limit: 21 characters shows the warning for 2 seconds, while 20 are accepted.
        if (mInput.value.Length > 20)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.TooLongQianMing, null, 2f);
            return;
        }

        MessageSendManager.Instance().SendProto232(mInput.value);
        // The new text is kept in mNewQianMing, and mSignature is not changed here; the panel
        // stays open after sending.
        FriendUIData.Instance().mNewQianMing = mInput.value;
    }

    private void OnClickClose(GameObject obj)
    {
        gameObject.SetActive(false);
    }
}
