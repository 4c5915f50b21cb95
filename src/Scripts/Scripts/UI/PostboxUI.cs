/*
 * Runs the in-game mailbox: PostboxUIData is a lazily created singleton that stores the mail list
 * converted from server replies, and PostboxUI is the screen that draws it. The two sides talk
 * through change flags keyed by PostChangeType (SetFlag, CheckFlag, ClearFlag), which
 * PostboxUI.Update polls every frame in the order List, Read, Delete, Set. A List flag rebinds the
 * existing row objects through the RefreshIndex cursor and requests more row objects when mails
 * outnumber rows; each new row is bound through NotifyPostScrollLoaded. Opening, reading, claiming
 * and closing a single mail all go through CurPostInfo and the attachment switch. Start must run
 * before any row is bound, because it stores the screen in PostUI.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using common;
using mail;

/// <summary>
/// One mail attachment. The code reads it as an item when goodsId &gt; 0 and as an attribute reward
/// when attrId &gt; 0, and it checks goodsId first, so goodsId wins if both are positive.
/// </summary>
public class PostAttachment
{
    public int goodsId;
    public int attrId;
    public int count;
}

/// <summary>
/// Client copy of one server MailItem, filled by RefrehMailList and shown by SetPostScrollInfo and
/// the Set branch of PostboxUI.Update.
/// </summary>
public class PostScrollInfo
{
    public string id;
    public int type;
    public string title;
    public string content;
    /// <summary>
    /// Milliseconds since the Unix epoch: SetPostScrollInfo multiplies it by 10000 to get
    /// 100-nanosecond ticks.
    /// </summary>
    public long createTime;
    /// <summary>
    /// 0 means unread and 1 means read; unread count, icons and the read request all test these two
    /// values.
    /// </summary>
    public int readed;
    public string fromer;
    /// <summary>
    /// Copied from deleteAfterRead. When it is 1, the Read branch of Update drops the mail from
    /// MailList once it has been read.
    /// </summary>
    public int delete;
    public NList<PostAttachment> attachmentList = new NList<PostAttachment>();
}

/// <summary>
/// Shared state between message handlers and the mailbox screen; change flags are raised here and
/// consumed by PostboxUI.Update on a later frame.
/// </summary>
public class PostboxUIData : Flagable
{
    private static PostboxUIData _instance;
    public const int REFRESH = (int)PostChangeType.Read; //读信/领附件返回
    /// <summary>
    /// Cursor into MailList for the next row to bind. SetPostScrollInfo advances it, and Update
    /// resets it to 0 before rebinding.
    /// </summary>
    public int RefreshIndex =0;
    /// <summary>
    /// Mail currently open in the content panel. The Read and Set branches of Update and the
    /// receive handlers dereference it, so it must be set before those flags are raised.
    /// </summary>
    public PostScrollInfo CurPostInfo;
    /// <summary>
    /// True when the open mail's action is claiming attachments (request 702), false when it is
    /// only marking it read (701). It also picks which receive button is shown and whether the mail
    /// is removed after the Read reply.
    /// </summary>
    public bool attachment;
    /// <summary>
    /// Assigned in PostboxUI.Start; row binding reaches the grid through it.
    /// </summary>
    public PostboxUI PostUI;


    public NList<PostScrollInfo> MailList = new NList<PostScrollInfo>();

    /// <summary>
    /// Creates the instance on first call and returns the same object afterwards.
    /// </summary>
    public static PostboxUIData Instance()
    {
        if (_instance == null)
        {
            _instance = new PostboxUIData();
            if (_instance == null)
                Debug.LogError("Failed to create the instance of " + typeof(PostboxUIData) + " as singleton!");
        }

        return _instance;
    }

    /// <summary>
    /// Applies a one-key reply: ids in delMailIds are removed and ids in readedMailIds are marked
    /// read; a deleted id is never also marked. Then the List flag makes the screen redraw.
    /// </summary>
    public void RefreshOneKey(C0704_MailReadOneKeyRespMessage obj)
    {
        for (int i = 0; i < MailList.size; i++)
        {
            PostScrollInfo post = MailList[i];

            if (obj.delMailIds.Contains(post.id))
            {
                // 删除
                MailList.Remove(post);
                // Steps back because removal shifts later mails down. With [A,B,C] and A deleted
                // at i=0, the list becomes [B,C], i drops to -1, and the loop's ++ checks B at 0.
                i--;
            }
            else if (obj.readedMailIds.Contains(post.id))
            {
                // 已读
                post.readed = 1;
            }
        }

        Instance().SetFlag((int)PostChangeType.List, 0);
    }


    /// <summary>
    /// Replaces the whole list with a full server list. It copies each mail and its attachments,
    /// opens the postbox screen and raises the List flag so Update draws the rows.
    /// </summary>
    public void RefrehMailList(C0700_MailListRespMessage obj)
    {
        MailList.Clear();

        for (int i = 0; i < obj.mails.Count; i++)
        {
            MailItem item = obj.mails[i];
            PostScrollInfo post = new PostScrollInfo();

            post.id = item.id;
            post.type = item.type;
            post.createTime = item.createTime;
            post.title = item.title;
            post.content = item.content;
            post.readed = item.readed;
            post.fromer = item.from;
            post.delete = item.deleteAfterRead;
            post.attachmentList.Clear();

            for (int j = 0; j < item.attachments.Count; j++)
            {
                PostAttachment attachment = new PostAttachment();

                attachment.attrId = item.attachments[j].attrId;
                attachment.count = item.attachments[j].count;
                attachment.goodsId = item.attachments[j].goodsId;

                post.attachmentList.Add(attachment);
            }

            MailList.Add(post);
        }

        UIManager.Instance().ShowUI(GAMEUI.UI_POSTBOX, HidenUIType.NO);
        Instance().SetFlag((int)PostChangeType.List, 0);
        
    }

    /// <summary>
    /// Receives a newly loaded row object, gives it a PostScroll component, puts it under the mail
    /// grid and binds the next unbound mail. If the cursor has already passed the end of MailList,
    /// the row is hidden instead.
    /// </summary>
    public void NotifyPostScrollLoaded(GameObject _postScroll, int _index)
    {
        PostScroll postScroll = _postScroll.AddComponent<PostScroll>();
        _postScroll.transform.parent = PostUI.MailList.transform;

        UtilTools.InitGameObject(_postScroll);

        postScroll.Init();

        if (RefreshIndex < MailList.size)
        {
            SetPostScrollInfo(postScroll);
        }
        else
        {
            _postScroll.SetActive(false);
        }
    }

    /// <summary>
    /// Binds MailList[RefreshIndex] to a row and advances the cursor; the caller must make sure
    /// RefreshIndex &lt; MailList.size.
    /// </summary>
    public void SetPostScrollInfo(PostScroll pPostScroll)
    {
        pPostScroll._info = MailList[RefreshIndex++];

        pPostScroll.gameObject.SetActive(true);
        // The name is readed followed by 999999999 minus createTime/10000. Unread rows start with
        // 0 and newer mail gets a smaller number: createTime 1,500,000,000,000 gives 150,000,000,
        // then 849999999, so the name is "0849999999". Ordering by name puts unread before read
        // and newer before older.
        pPostScroll.gameObject.name = pPostScroll._info.readed + (999999999 - pPostScroll._info.createTime / 10000).ToString();


        if (pPostScroll._info.readed == 1)
        {
            pPostScroll.IconRead.GetComponent<UISprite>().spriteName = "mail_read";
            pPostScroll.SpriteNew.SetActive(false);
        }
        else
        {
            pPostScroll.IconRead.GetComponent<UISprite>().spriteName = "mail_unread";
            pPostScroll.SpriteNew.SetActive(true);
        }

        pPostScroll.PostName.GetComponent<UILabel>().text = pPostScroll._info.title;
        pPostScroll.PostMan.GetComponent<UILabel>().text = pPostScroll._info.fromer;
        // Only the first attachment decides the row icon; a mail with no attachments shows the
        // read/unread icon instead.
        if (pPostScroll._info.attachmentList.size > 0)
        {
            pPostScroll.IconRead.SetActive(false);
            pPostScroll.IconFrame.SetActive(true);
            if (pPostScroll._info.attachmentList[0].goodsId > 0)
            {
                goods_base goods = DataManager.Instance().GetGoodsFromID(pPostScroll._info.attachmentList[0].goodsId);
                if (goods.goodsType == goods_type.goods_type_soul)
                {
                    pPostScroll.IconFrame.GetComponent<UISprite>().spriteName = UtilTools.GetItemBGByQulity(goods.qualityType, goods.goodsType);
                    pPostScroll.PostIcon.GetComponent<UISprite>().spriteName = goods.imageId.ToString();
                }
                else if (goods.goodsType == goods_type.goods_type_glyph)
                {
                    pPostScroll.Glyph.SetActive(true);
                    pPostScroll.IconFrame.GetComponent<UISprite>().spriteName = UtilTools.GetItemBGByQulity(goods.qualityType, goods.goodsType);
                    pPostScroll.PostIcon.GetComponent<UISprite>().spriteName = UtilTools.GetGlyphSpriteByQualityType(goods.qualityType);
                    pPostScroll.Glyph.GetComponent<UISprite>().spriteName = "Glyph" + goods.imageId.ToString();
                    // The glyph's hole id sets the frame rotation in 60-degree steps: ids 0 to 3
                    // give 0, -60, -120 and -180, id 4 gives 60*(6-4)=120, and id 5 gives 60.
                    int ID = ((goods_glyphs)goods).holeId;
                    if (ID < 4)
                    {
                        pPostScroll.PostIcon.transform.localEulerAngles = new Vector3(0f, 0f, -60 * ID);
                    }
                    else
                    {
                        pPostScroll.PostIcon.transform.localEulerAngles = new Vector3(0f, 0f, 60 * (6 - ID));
                    }
                }
                else
                {
                    pPostScroll.PostIcon.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                    pPostScroll.IconFrame.GetComponent<UISprite>().spriteName = UtilTools.GetItemBGByQulity(goods.qualityType, goods.goodsType);
                    pPostScroll.PostIcon.GetComponent<UISprite>().spriteName = goods.imageId.ToString();
                }
            }
            else if (pPostScroll._info.attachmentList[0].attrId > 0)
            {
                pPostScroll.Chip.SetActive(false);
                pPostScroll.IconFrame.GetComponent<UISprite>().spriteName = UtilTools.GetHeadPriceByCount(pPostScroll._info.attachmentList[0].attrId,pPostScroll._info.attachmentList[0].count);
                pPostScroll.PostIcon.GetComponent<UISprite>().spriteName = UtilTools.GetPriceIconByType(pPostScroll._info.attachmentList[0].attrId);
            }
        }
        else
        {
            pPostScroll.IconRead.SetActive(true);
            pPostScroll.IconFrame.SetActive(false);
        }
        // Epoch midnight converted to local time, so adding the mail's milliseconds yields a local
        // timestamp.
        DateTime sendTime = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        DateTime showTime = sendTime.AddTicks(pPostScroll._info.createTime * 10000);
        // Shown as year/month/day with no zero padding.
        pPostScroll.PostDate.GetComponent<UILabel>().text = showTime.Year.ToString() + "/" + showTime.Month.ToString() + "/" + showTime.Day.ToString();


        UIGrid grid = PostUI.MailList.GetComponent<UIGrid>();
        // Makes the grid lay out its children again after this row's content changed.
        grid.repositionNow = true;
    }
}

/// <summary>
/// Mailbox screen: a list panel of mail rows and a content panel for one open mail. All its redraws
/// are driven from Update by the flags in PostboxUIData.
/// </summary>
public class PostboxUI : MonoBehaviour
{
    private GameObject PostboxWindow;
    private GameObject PostboxBG;
    private GameObject PostPanel;
    private GameObject PostBG;
    private GameObject PostboxCloseButton;
    private GameObject MailListPanel;
    private GameObject MailUnReadCountLabel;
    private GameObject OneKeyGetBtn;
    public  GameObject MailList;
    private GameObject NoMail;
    private GameObject PostWindow;

    private GameObject ContentWindow;
    private GameObject ReceiveButton;
    private GameObject ReceiveButton1;
    private GameObject ReceiveLabel;
    private GameObject PostTitleLabel;
    private GameObject PostText;
    private GameObject PostTextLabel;
    private GameObject PostAdjunct;
    private GameObject PostAdjunctLabel;
    private GameObject PostAdjunctGrid;
    private GameObject PostAdjunctNoAttach;
    public static UIAtlas atlasGlyph;

    /// <summary>
    /// Five fixed reward slots in the content panel, so at most five attachments are shown for a
    /// mail.
    /// </summary>
    private GameObject[] AwardFrame = new GameObject[5];
    private GameObject[] AwardItem = new GameObject[5];
    private GameObject[] AwardGlyph = new GameObject[5];
    private GameObject[] AwardHero = new GameObject[5];
    private GameObject[] AwardCount = new GameObject[5];
    private GameObject[] AwardChip = new GameObject[5];
    private UILabel[] AwardName = new UILabel[5];

    private NList<GameObject> postList = new NList<GameObject>();
    private NList<GameObject> PostList = new NList<GameObject>();

    private Vector3 position = new Vector3(0, 0, 0);
    /// <summary>
    /// Open and close tweens for the list panel and the content panel. The first TweenScale on an
    /// object is taken as the open tween and the second as the close tween; the close alpha tween's
    /// finish callback completes the close.
    /// </summary>
    public TweenScale m_OpenTweenScale = null;
    public TweenScale m_CloseTweenScale = null;
    public TweenAlpha m_CloseTweenAlp = null;
  
    public TweenScale m_OpenConTweenScale = null;
    public TweenScale m_CloseConTweenScale = null;
    public TweenAlpha m_CloseConTweenAlp = null;
    /// <summary>
    /// PostboxBG is still null before Start has run, so the open animation replays only on later
    /// re-enables.
    /// </summary>
    void OnEnable()
    {
        if (PostboxBG != null)
        {
            OnClickOpenMail();
        }
    }
    /// <summary>
    /// Moves every row in PostList into the postList pool, deactivating each one, until PostList is
    /// empty.
    /// </summary>
    void OnDisable()
    {
        while (PostList.size > 0)
        {
            PostList[0].SetActive(false);
            postList.Add(PostList[0]);
            PostList.RemoveAt(0);
        }
    }

    /// <summary>
    /// Caches child objects by path; each path must exist in the prefab or .gameObject throws. It
    /// also wires the click handlers and registers this screen in PostboxUIData.PostUI.
    /// </summary>
    void Start()
    {
        PostboxUIData.Instance().PostUI = this;
        PostboxWindow = transform.Find("PostboxWindow").gameObject;
        PostboxBG = transform.Find("PostboxBG").gameObject;

        PostPanel = transform.Find("PostPanel").gameObject;
        PostBG = PostPanel.transform.Find("PostBG").gameObject;



        PostboxCloseButton = PostboxWindow.transform.Find("PostboxCloseButton").gameObject;
        MailListPanel = PostboxWindow.transform.Find("MailList").gameObject;
        MailUnReadCountLabel = PostboxWindow.transform.Find("Unread").gameObject;
        OneKeyGetBtn = PostboxWindow.transform.Find("OneKeyGet").gameObject;
        MailList = MailListPanel.transform.Find("Grid").gameObject;
        NoMail = PostboxWindow.transform.FindChild("NoMail").gameObject;

        PostWindow = PostPanel.transform.Find("PostWindow").gameObject;
        

        ContentWindow = PostWindow.transform.Find("ContentWindow").gameObject;
        ReceiveButton = PostWindow.transform.Find("ReceiveButton").gameObject;
        ReceiveButton1 = PostWindow.transform.Find("ReceiveButton1").gameObject;
        PostTitleLabel = ContentWindow.transform.Find("PostTitle/PostTitleLabel").gameObject;
        PostText = ContentWindow.transform.Find("PostText").gameObject;
        PostTextLabel = PostText.transform.Find("PostTextLabel").gameObject;
        PostAdjunct = ContentWindow.transform.Find("PostAdjunct").gameObject;
        PostAdjunctLabel = PostAdjunct.transform.Find("PostAdjunctLabel").gameObject;
        PostAdjunctGrid = PostAdjunct.transform.Find("Grid").gameObject;
        PostAdjunctNoAttach = PostAdjunct.transform.Find("NoAttach").gameObject;

        PostAdjunctGrid.GetComponent<UIGrid>().onReposition = Repostion;
        int i = 0;
        for (i = 0; i < 5; i++)
        {
            AwardFrame[i] = PostAdjunctGrid.transform.Find("AwardFrame" + i).gameObject;
            AwardHero[i] = AwardFrame[i].transform.Find("AwardHero").gameObject;
            AwardItem[i] = AwardFrame[i].transform.Find("AwardItem").gameObject;
            AwardGlyph[i] = AwardItem[i].transform.FindChild("Glyph").gameObject;
            AwardCount[i] = AwardFrame[i].transform.Find("AwardCount").gameObject;
            AwardChip[i] = AwardFrame[i].transform.Find("AwardChip").gameObject;
            AwardName[i] = AwardFrame[i].transform.FindChild("Name").GetComponent<UILabel>();
        }
        // Atlas of the first reward item sprite, kept so the generic-item branch of the Set redraw
        // can put that atlas back on a slot.
        atlasGlyph = AwardFrame[0].transform.FindChild("AwardItem").gameObject.GetComponent<UISprite>().atlas;

        UIEventListener listener = UIEventListener.Get(PostboxCloseButton);
        listener.onClick = OnClickClose;

        UIEventListener.Get(OneKeyGetBtn).onClick = OnOneKeyGet;

        UIEventListener PostboxBGListener = UIEventListener.Get(PostboxBG);
        // Clicking the backdrop closes the mailbox just like the close button.
        PostboxBGListener.onClick = OnClickClose;

        UIEventListener ReceiveButtonListener = UIEventListener.Get(ReceiveButton);
        // Both receive buttons go through OnClickCloseCon; which one is visible depends on the
        // attachment switch.
        ReceiveButtonListener.onClick = OnClickCloseCon;


        UIEventListener ReceiveButtonListener1 = UIEventListener.Get(ReceiveButton1);
        ReceiveButtonListener1.onClick = OnClickCloseCon;

        UIEventListener PostBGListener = UIEventListener.Get(PostBG);
        // Clicking the content panel's backdrop closes the mail without claiming or reading it.
        PostBGListener.onClick = OnClickPostClose;
        // The tween setups must run after the lookups above, since they read components from
        // gameObject and PostPanel.
        InitMailPanel();
        InitMailConPanel();
        InitBG();
    }

    void OnOneKeyGet(GameObject pObj)
    {
        // Asks the server for a one-key read/claim; the 0704 reply type is what RefreshOneKey
        // takes.
        MessageSendManager.Instance().Send704Proto();
    }

    /// <summary>
    /// Picks the list panel's open and close tweens by component order, disables the close ones,
    /// and makes the end of the close alpha tween call OnClickPostboxCloseButton.
    /// </summary>
    void InitMailPanel()
    {
        TweenScale[] TS = gameObject.GetComponents<TweenScale>();
        if (TS != null && TS.Length > 0)
        {
            m_OpenTweenScale = TS[0];
            if (TS.Length > 1)
            {
                m_CloseTweenScale = TS[1];
                m_CloseTweenScale.enabled = false;
            }
        }
        m_CloseTweenAlp = gameObject.GetComponent<TweenAlpha>();
        m_CloseTweenAlp.AddOnFinished(OnClickPostboxCloseButton);
        m_CloseTweenAlp.enabled = false;
    }

    /// <summary>
    /// Same setup for the content panel. Here the close alpha tween calls OnClickReceiveButton when
    /// it finishes, until a handler rebinds it.
    /// </summary>
    void InitMailConPanel()
    {
        TweenScale[] TS = PostPanel.gameObject.GetComponents<TweenScale>();
        if (TS != null && TS.Length > 0)
        {
            m_OpenConTweenScale = TS[0];
        if (TS.Length > 1)
        {
            m_CloseConTweenScale = TS[1];
            m_CloseConTweenScale.enabled = false;
        }
        }

        m_CloseConTweenAlp = PostPanel.gameObject.GetComponent<TweenAlpha>();
        m_CloseConTweenAlp.AddOnFinished(OnClickReceiveButton);
        m_CloseConTweenAlp.enabled = false;
    }

    /// <summary>
    /// Polls the four change flags each frame and clears each one after handling it. Because List
    /// is checked before Read, a List flag raised by the Read branch is drawn on the next frame.
    /// </summary>
    void Update()
    {
        if (PostboxUIData.Instance().CheckFlag((int)PostChangeType.List, 0))
        {
            PostPanel.SetActive(false);
            PostboxBG.SetActive(true);

            int scrolIndex = 0;
            
            // Existing child rows are bound from index 0 in child order.
            PostboxUIData.Instance().RefreshIndex = 0;

            foreach (Transform child in MailList.transform)
            {
                if (scrolIndex < PostboxUIData.Instance().MailList.size)
                {
                    PostboxUIData.Instance().SetPostScrollInfo(child.GetComponent<PostScroll>());
                }
                else
                {
                    child.gameObject.SetActive(false);
                }

                scrolIndex++;
            }
            // Requests one row object for each mail that has no row. Example: 3 rows and 5 mails
            // bind mails 0 to 2 here, leaving RefreshIndex at 3; the two loaded rows then take
            // mails 3 and 4 through NotifyPostScrollLoaded.
            for (; scrolIndex < PostboxUIData.Instance().MailList.size; scrolIndex++)
            {
                ResManager.Instance().LoadPostScroll(TextManager.GetUIDataPath("UI/UIData/UI_PostScroll"));
            }

            int unread = 0;
            bool attach = false;
            foreach (PostScrollInfo item in PostboxUIData.Instance().MailList)
            {
                if (item.readed == 0)
                {
                    unread++;
                }

                if (item.attachmentList.size > 0)
                {
                    attach = true;
                }
            }

            MailUnReadCountLabel.GetComponent<UILabel>().text = unread.ToString();

            // The empty notice shows only when no mail is left, and the one-key button only when
            // at least one mail has attachments.
            NoMail.SetActive((PostboxUIData.Instance().MailList.size == 0));
            OneKeyGetBtn.SetActive(attach);

            PostboxUIData.Instance().ClearFlag((int)PostChangeType.List, 0);
        }
        // Handles a finished read or claim: a claimed mail is removed, a read mail is marked and
        // removed if its delete value is 1, and the list is redrawn next frame.
        if (PostboxUIData.Instance().CheckFlag((int)PostChangeType.Read, 0))
        {
            PostPanel.SetActive(false);
            PostboxBG.SetActive(true);

            if (PostboxUIData.Instance().attachment)
            {
                PostboxUIData.Instance().MailList.Remove(PostboxUIData.Instance().CurPostInfo);
            }
            else
            {
                PostboxUIData.Instance().CurPostInfo.readed = 1;
                if (PostboxUIData.Instance().CurPostInfo.delete == 1)
                {
                    PostboxUIData.Instance().MailList.Remove(PostboxUIData.Instance().CurPostInfo);
                }
            }


            PostboxUIData.Instance().SetFlag((int)PostChangeType.List, 0);
            PostboxUIData.Instance().ClearFlag((int)PostChangeType.Read, 0);

            // CurPostInfo still holds the removed mail, so its attachments are split into item and
            // attribute lists and passed to the reward popup whenever the mail has any.
            if (PostboxUIData.Instance().CurPostInfo.attachmentList.size > 0)
            {
                List<GoodsItem> goods = new List<GoodsItem>();
                List<AttriTypeValueItem> attri = new List<AttriTypeValueItem>(); 
                for (int i = 0; i < PostboxUIData.Instance().CurPostInfo.attachmentList.size; i++)
                {
                    if(PostboxUIData.Instance().CurPostInfo.attachmentList[i].goodsId > 0)
                    {
                        GoodsItem item = new GoodsItem();
                        item.goodsId = PostboxUIData.Instance().CurPostInfo.attachmentList[i].goodsId;
                        item.num = PostboxUIData.Instance().CurPostInfo.attachmentList[i].count;
                        goods.Add(item);
                    }
                    else if (PostboxUIData.Instance().CurPostInfo.attachmentList[i].attrId > 0)
                    {
                        AttriTypeValueItem item = new AttriTypeValueItem();
                        item.attriType = PostboxUIData.Instance().CurPostInfo.attachmentList[i].attrId;
                        item.attriValue = PostboxUIData.Instance().CurPostInfo.attachmentList[i].count;
                        attri.Add(item);
                    }
                }
                GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(goods, attri);
            }
        }
        // Raised by OnClickPostCloseButton; it only hides the content panel and leaves MailList
        // unchanged.
        if (PostboxUIData.Instance().CheckFlag((int)PostChangeType.Delete, 0))
        {
            PostPanel.SetActive(false);
            PostboxBG.SetActive(true);


            PostboxUIData.Instance().ClearFlag((int)PostChangeType.Delete, 0);
        }
        // Opens the content panel for CurPostInfo. It plays the open tween, fills the reward slots
        // from the attachments in order and chooses the receive button.
        if (PostboxUIData.Instance().CheckFlag((int)PostChangeType.Set, 0))
        {
            OnClickOpenCon();
            PostPanel.SetActive(true);
            int attachmentCount = 0;
            PostScrollInfo post = PostboxUIData.Instance().CurPostInfo;

            PostTitleLabel.GetComponent<UILabel>().text = post.title;
            PostTextLabel.GetComponent<UILabel>().text = post.content;

            for (int i = 0; i < AwardFrame.Length; i++)
            {
                AwardFrame[i].SetActive(false);
            }

            for (int i = 0; i < post.attachmentList.size; i++)
            {
                if (post.attachmentList[i].goodsId > 0)
                {
                    // Item attachments with count 0 or an unknown goods id are skipped without
                    // using a slot; attachmentCount counts filled slots only.
                    if (post.attachmentList[i].count > 0 && attachmentCount < AwardFrame.Length)
                    {

                        goods_base goods = DataManager.Instance().GetGoodsFromID(post.attachmentList[i].goodsId);
                        if (goods != null)
                        {

                            AwardFrame[attachmentCount].SetActive(true);

                            AwardCount[attachmentCount].GetComponent<UILabel>().text = ActivityManageData.Instance().ValueTransformDeal(post.attachmentList[i].count, true);
                            AwardName[attachmentCount].text = goods.name;
                            if (goods.goodsType == goods_type.goods_type_soul)
                            {
                                AwardFrame[attachmentCount].GetComponent<UISprite>().spriteName = UtilTools.GetItemBGByQulity(goods.qualityType,goods.goodsType);
                                AwardItem[attachmentCount].GetComponent<UISprite>().spriteName = goods.imageId.ToString();
                            }
                            else if (goods.goodsType == goods_type.goods_type_glyph)
                            {
                                AwardFrame[attachmentCount].GetComponent<UISprite>().spriteName = UtilTools.GetItemBGByQulity(goods.qualityType,goods.goodsType);
                                AwardItem[attachmentCount].GetComponent<UISprite>().spriteName = UtilTools.GetGlyphSpriteByQualityType(goods.qualityType);
                                AwardGlyph[attachmentCount].GetComponent<UISprite>().spriteName = "Glyph" + goods.imageId.ToString();
                                int ID = ((goods_glyphs)goods).holeId;
                                if (ID < 4)
                                {
                                    AwardItem[attachmentCount].transform.localEulerAngles = new Vector3(0f, 0f, -60 * ID);
                                }
                                else
                                {
                                    AwardItem[attachmentCount].transform.localEulerAngles = new Vector3(0f, 0f, 60 * (6 - ID));
                                }
                                AwardGlyph[attachmentCount].SetActive(true);
                            }
                            else
                            {
                                AwardFrame[attachmentCount].GetComponent<UISprite>().spriteName = UtilTools.GetItemBGByQulity(goods.qualityType,goods.goodsType);
                                AwardItem[attachmentCount].GetComponent<UISprite>().atlas = atlasGlyph;
                                AwardItem[attachmentCount].GetComponent<UISprite>().spriteName = goods.imageId.ToString();
                                AwardItem[attachmentCount].transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                                AwardGlyph[attachmentCount].SetActive(false);
                            }
                            attachmentCount++;
                        }
                    }
                }
                else if(post.attachmentList[i].attrId > 0)
                {
                    if (attachmentCount < AwardFrame.Length)
                    {
                        AwardFrame[attachmentCount].SetActive(true);

                        AwardCount[attachmentCount].GetComponent<UILabel>().text = ActivityManageData.Instance().ValueTransformDeal(post.attachmentList[i].count, true);

                        AwardName[attachmentCount].text = UtilTools.GetPriceTip(post.attachmentList[i].attrId);
                        AwardChip[attachmentCount].SetActive(false);
                        AwardFrame[attachmentCount].GetComponent<UISprite>().spriteName = UtilTools.GetHeadPriceByCount(post.attachmentList[i].attrId, post.attachmentList[i].count);
                        AwardItem[attachmentCount].GetComponent<UISprite>().spriteName = UtilTools.GetPriceIconByType(post.attachmentList[i].attrId);
                        AwardItem[attachmentCount].SetActive(true);
                        AwardHero[attachmentCount].SetActive(false);
                        attachmentCount++;
                    }                    
                }

                
             }

             // The no-attachment notice depends on filled slots, not on attachmentList.size.
             PostAdjunctNoAttach.SetActive(attachmentCount == 0);

             // ReceiveButton is shown for claiming and ReceiveButton1 for reading.
             if (PostboxUIData.Instance().attachment)
             {
                 ReceiveButton1.SetActive(false);
                 ReceiveButton.SetActive(true);
             }
             else
             {
                 ReceiveButton1.SetActive(true);
                 ReceiveButton.SetActive(false);
             }

            PostboxUIData.Instance().ClearFlag((int)PostChangeType.Set, 0);
        }
    }
    /// <summary>
    /// Runs after the reward grid repositions; each visible frame is deactivated and reactivated so
    /// its components run their disable and enable handling again. Hidden frames are left
    /// untouched.
    /// </summary>
    void Repostion()
    {
        for (int i = 0; i < AwardFrame.Length;i++)
        {
            if(AwardFrame[i].activeSelf)
            {
                AwardFrame[i].SetActive(false);
                AwardFrame[i].SetActive(true);
            }
        }
    }
    /// <summary>
    /// Cancels the close tweens and replays the open tween. It assumes a close scale tween exists
    /// whenever the close alpha tween does. It also lifts PostboxBG to the screen's parent at unit
    /// scale and resets the scroll view to the top of the refreshed list.
    /// </summary>
    public void OnClickOpenMail()
    {
        if (m_CloseTweenAlp != null)
        {
            m_CloseTweenAlp.ResetToBeginning();
            m_CloseTweenAlp.enabled = false;

            m_CloseTweenScale.ResetToBeginning();
            m_CloseTweenScale.enabled = false;
        }

        if (m_OpenTweenScale != null)
        {
            m_OpenTweenScale.enabled = true;
            m_OpenTweenScale.ResetToBeginning();
        }
        PostboxBG.transform.parent = this.transform.parent;
        PostboxBG.transform.localScale = Vector3.one;

        MailList.transform.parent.GetComponent<UIScrollView>().InvalidateBounds();
        MailList.transform.parent.GetComponent<UIScrollView>().ResetPosition();

    }

    /// <summary>
    /// Plays the close tweens, and the alpha tween's finish callback then closes the UI; without
    /// that tween the UI closes at once.
    /// </summary>
    public void OnClickClose(GameObject m_Button)
    {
        if (m_CloseTweenAlp != null)
        {
            m_CloseTweenAlp.enabled = true;
            m_CloseTweenAlp.ResetToBeginning();

            m_CloseTweenScale.enabled = true;
            m_CloseTweenScale.ResetToBeginning();
        }
        else
        {
            OnClickPostboxCloseButton();
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    public void OnClickPostboxCloseButton()
    {
        // Puts the backdrop back under this object before closing, undoing the reparenting done in
        // OnClickOpenMail.
        PostboxBG.transform.parent = this.transform;
        UIManager.Instance().CloseUI(GAMEUI.UI_POSTBOX, true);
    }

    public void OnClickOpenCon()
    {
        if (m_CloseConTweenAlp != null)
        {
            m_CloseConTweenAlp.ResetToBeginning();
            m_CloseConTweenAlp.enabled = false;

            m_CloseConTweenScale.ResetToBeginning();
            m_CloseConTweenScale.enabled = false;
        }

        if (m_OpenConTweenScale != null)
        {
            m_OpenConTweenScale.enabled = true;
            m_OpenConTweenScale.ResetToBeginning();
        }
    }

    /// <summary>
    /// Starts the close of the content panel for a receive click. When claiming a mail that holds
    /// at least one glyph while 200 or more glyphs are already owned, it first shows a
    /// confirmation. For example, 200 glyphs plus a glyph attachment shows the prompt, while 199
    /// goes straight to the close tween.
    /// </summary>
    public void OnClickCloseCon(GameObject m_Button)
    {
        bool bHad = false;
        if (PostboxUIData.Instance().attachment)
        {
            for (int i = 0; i < PostboxUIData.Instance().CurPostInfo.attachmentList.size; i++)
            {
                if (PostboxUIData.Instance().CurPostInfo.attachmentList[i].goodsId > 0)
                {
                    goods_base goods = DataManager.Instance().GetGoodsFromID(PostboxUIData.Instance().CurPostInfo.attachmentList[i].goodsId);
                    if (goods != null && goods.goodsType == goods_type.goods_type_glyph)
                    {
                        bHad = true;
                        break;
                    }
                }
            }
        }

        if (bHad && RaltavioGlobal.GetSingleton().GetGlyphsAll().Count >= 200)
        {
            // The subscription is removed again in HandleReceiveMessage whichever button is
            // pressed.
            ConfirmationUI.sConfirmationUI.clickEvent += HandleReceiveMessage;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.MAIL_GLYPH_FULL);
        }
        else
        {
        if (m_CloseConTweenAlp != null)
        {

            m_CloseConTweenAlp.enabled = true;
            m_CloseConTweenAlp.ResetToBeginning();
            
            m_CloseConTweenScale.enabled = true;
            m_CloseConTweenScale.ResetToBeginning();
            // Clears the previous finish callback so only OnClickReceiveButton runs, not one left
            // by OnClickPostClose.
            m_CloseConTweenAlp.RemoveOnFinished();
            m_CloseConTweenAlp.AddOnFinished(OnClickReceiveButton);
        }
        else
        {
            OnClickReceiveButton();
        }
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Closes the content panel without claiming; when the tween finishes it raises the Delete
    /// flag. Without a close tween it calls OnClickReceiveButton directly.
    /// </summary>
    public void OnClickPostClose(GameObject m_Button)
    {
        if (m_CloseConTweenAlp != null)
        {
            m_CloseConTweenAlp.enabled = true;
            m_CloseConTweenAlp.ResetToBeginning();

            m_CloseConTweenScale.enabled = true;
            m_CloseConTweenScale.ResetToBeginning();
            m_CloseConTweenAlp.RemoveOnFinished();
            m_CloseConTweenAlp.AddOnFinished(OnClickPostCloseButton);
        }
        else
        {
            OnClickReceiveButton();
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    public void OnClickPostCloseButton()
    {
        PostboxUIData.Instance().SetFlag((int)PostChangeType.Delete, 0);
    }

    /// <summary>
    /// Claiming sends request 702 with the mail id. An unread mail sends 701 with its id and type.
    /// An already-read mail skips the server and raises the Read flag directly, so Update handles
    /// it the same way.
    /// </summary>
    public void OnClickReceiveButton()
    {
        if (PostboxUIData.Instance().attachment)
        {
            MessageSendManager.Instance().Send702Proto(PostboxUIData.Instance().CurPostInfo.id);
        }
        else
        {
            if (PostboxUIData.Instance().CurPostInfo.readed == 0)
            {
                MessageSendManager.Instance().Send701Proto(PostboxUIData.Instance().CurPostInfo.id, PostboxUIData.Instance().CurPostInfo.type);
            }
            else
            {
                PostboxUIData.Instance().SetFlag((int)PostChangeType.Read, 0);
            }
        }
    }

    /// <summary>
    /// Answer to the glyph-full prompt: id 0 continues the close-and-claim path exactly like
    /// OnClickCloseCon, and any other id leaves the panel open. The handler unsubscribes itself so
    /// it runs once per prompt.
    /// </summary>
    public void HandleReceiveMessage(int id)
    {
        switch (id)
        {
            case 0://ConfirmationType.OK
            {
        if (m_CloseConTweenAlp != null)
        {

            m_CloseConTweenAlp.enabled = true;
            m_CloseConTweenAlp.ResetToBeginning();
            
            m_CloseConTweenScale.enabled = true;
            m_CloseConTweenScale.ResetToBeginning();
            m_CloseConTweenAlp.RemoveOnFinished();
            m_CloseConTweenAlp.AddOnFinished(OnClickReceiveButton);
        }
        else
        {
            OnClickReceiveButton();
        }
                break;
            }
        }
        ConfirmationUI.sConfirmationUI.clickEvent -= HandleReceiveMessage;
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Each backdrop ends under its original parent. On the way it is deactivated, moved out and
    /// back, then reactivated, which makes the engine run its disable, parent-change and enable
    /// callbacks once.
    /// </summary>
    public void InitBG()
    {
        PostboxBG.SetActive(false);
        PostboxBG.transform.parent = this.transform.parent;
        PostboxBG.transform.parent = this.transform;
        PostboxBG.SetActive(true);

        PostBG.SetActive(false);
        PostBG.transform.parent = PostPanel.transform.parent;
        PostBG.transform.parent = PostPanel.transform;
        PostBG.SetActive(true);
    }
}
