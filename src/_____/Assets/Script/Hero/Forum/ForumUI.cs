/*
 * Hero message board window. Its buttons send requests: post a comment after a cooldown and
 * empty-text check, load more posts from ForumUIData.s_nLastTime, or reload from 0. Update polls
 * two static fields in ForumUIData. s_bRefreshPanel redraws all rows and creates new ForumItemUI
 * objects when the post list has outgrown them; s_bRefreshForumLikeID redraws only the row with
 * that post id. Closing hides every row, so the next redraw turns on only as many rows as there
 * are posts.
 */
using UnityEngine;


/// <summary>
/// 武将留言板界面
/// </summary>
public class ForumUI : MonoBehaviour
{
    private Transform m_pRoot = null;
    private Transform m_pWindow = null;
    private UILabel m_pInputInfo = null;
    private GameObject m_pInputClearBtn = null;
    private GameObject m_pInputSendBtn = null;
    private GameObject m_pRefreshBtn = null;		//刷新按钮
    private GameObject m_pCloseBtn = null;

    private UIPanel m_pPanel = null;
    private UITable m_pTable = null;
    private GameObject m_pMore = null;

    private UISprite m_pHeroBg = null;
    private UISprite m_pHeroIcon = null;
    private UILabel m_pHeroName = null;

    // init
    private void Awake()
    {
        m_pRoot = transform;
        m_pWindow = m_pRoot.transform.FindChild("Window");
        m_pInputInfo = m_pWindow.transform.FindChild("InputText/Lable").GetComponent<UILabel>();
        m_pInputClearBtn = m_pWindow.transform.FindChild("InputText/ClearButton").gameObject;
        m_pInputSendBtn = m_pWindow.transform.FindChild("SendButton").gameObject;
        m_pRefreshBtn = m_pWindow.transform.FindChild("RefreshButton").gameObject;		//刷新按钮
        m_pCloseBtn = m_pWindow.transform.FindChild("CloseButton").gameObject;

        m_pPanel = m_pWindow.transform.FindChild("forum/Panel").GetComponent<UIPanel>();
        m_pTable = m_pPanel.transform.FindChild("Table").GetComponent<UITable>();
        // The child named 2000 is the load-more entry; rows name themselves from 1000 upward.
        m_pMore = m_pTable.transform.FindChild("2000").gameObject;

        m_pHeroBg = m_pWindow.transform.FindChild("HeroBg").GetComponent<UISprite>();
        m_pHeroIcon = m_pHeroBg.transform.FindChild("Icon").GetComponent<UISprite>();
        m_pHeroName = m_pHeroBg.transform.FindChild("Label").GetComponent<UILabel>();


        UIEventListener.Get(m_pInputSendBtn).onClick = SendComment;
        UIEventListener.Get(m_pInputClearBtn).onClick = RemoveComment;
        UIEventListener.Get(m_pCloseBtn).onClick = OnClose;
        UIEventListener.Get(m_pMore).onClick = OnMoreComment;
        UIEventListener.Get(m_pRefreshBtn).onClick = OnRefresh;		//刷新按钮

        // forum
        ForumUIData.s_pForumTable = m_pTable;
    }

    // more
    void OnMoreComment(GameObject pObj)
    {
        // Passes the last time held in ForumUIData to fetch the next page; OnRefresh passes 0 to
        // start over.
        MessageSendManager.Instance().SendProto1500(ForumUIData.s_nHeroID, ForumUIData.s_nLastTime);
    }

    //刷新按钮
    void OnRefresh(GameObject pObj)
    {
        MessageSendManager.Instance().SendProto1500(ForumUIData.s_nHeroID, 0);
    }

    // send
    void SendComment(GameObject pObj)
    {
        // check cd
        if (Time.realtimeSinceStartup - ForumUIData.s_nCurCD < ForumUIData.s_nCD)
        {
            // Seconds left, rounded up by truncating and adding 1. With a 30 s cooldown and 12.4 s
            // elapsed: 30 - 12 + 1 = 19.
            int nTime = ForumUIData.s_nCD - (int)(Time.realtimeSinceStartup - ForumUIData.s_nCurCD) + 1;
            PopMsgData.Instance().ShowPopMsg(TextIndex.FORUM_NEXT_TIME + nTime + TextIndex.SKILLDATA_1192_0, null, 1);
            return;
        }

        // check null or just ui text
        if (m_pInputInfo.text.Length > 0 && m_pInputInfo.text != TextIndex.CHATUIDATA_412_0)
        {
            // Only non-empty text that differs from the input's prompt text is sent; anything else
            // shows the empty-post error.
            MessageSendManager.Instance().SendProto1501(ForumUIData.s_nHeroID, m_pInputInfo.text);
            return;
        }else
        {
            UIManager.Instance().ShowErrorUI(TextIndex.FORUM_DO_NOT_NULL);
        }
    }

    // clear text
    public void RemoveComment(GameObject pObj)
    {
        // Clears the UIInput on the label's parent, so the input's stored value is emptied and not
        // just the label.
        m_pInputInfo.parent.GetComponent<UIInput>().value = null;
    }

    void OnClose(GameObject pObj)
    {
        // Rows are hidden, not destroyed, and the next RefreshForumPanel reuses them.
        foreach (Transform child in m_pTable.transform)
        {
            if (child.GetComponent<ForumItemUI>() != null)
                child.gameObject.SetActive(false);
        }
        gameObject.SetActive(false);
    }

    // refresh
    void OnEnable()
    {
        // m_pPanel is null until Awake has run; after that, each open resets the scroll to the
        // top.
        if (m_pPanel != null)
        {
            m_pPanel.GetComponent<UIScrollView>().ResetPosition();
            m_pPanel.GetComponent<UIScrollView>().InvalidateBounds();
        }
    }

    void Update()
    {
        if (ForumUIData.s_bRefreshPanel == true)
        {
            RefreshForumPanel();
            ForumUIData.s_bRefreshPanel = false;
        }

        if (ForumUIData.s_bRefreshForumLikeID != string.Empty)
        {
            RefreshForumLike();
            ForumUIData.s_bRefreshForumLikeID = string.Empty;
        }
    }

    // function
    void RefreshForumPanel()
    {
        int i = 0;
        // Existing rows are counted in child order. The first ones, up to the post count, are
        // flagged and shown, and any extra rows are left as they are. Rows from that count upward
        // are then loaded new: with 5 rows and 8 posts, 5 are redrawn and 3 are loaded. The new
        // rows take their indices from the shared counter, so this pairing assumes the counter
        // equals the number of rows already made.
        foreach (Transform child in m_pTable.transform)
        {
            ForumItemUI refreshTab = child.GetComponent<ForumItemUI>();
            if (refreshTab != null)
            {
                if (i < ForumUIData.s_pForumInfo.Count)
                {
                    refreshTab.m_bRefresh = true;
                    refreshTab.gameObject.SetActive(true);
                }
                i++;
            }
        }
        // With no existing rows, the scroll view is reset before the new rows are added.
        if (i == 0)
        {
            m_pPanel.GetComponent<UIScrollView>().ResetPosition();
            m_pPanel.GetComponent<UIScrollView>().InvalidateBounds();
        }
        for (int j = i; j < ForumUIData.s_pForumInfo.Count; j++)
            ResManager.Instance().LoadForumItemUI(TextManager.GetUIDataPath("UI/UIData/UI_ForumItem"));

        // refresh hero data
        ActorData actorData = ActorDataManager.Instance().GetActorData(ForumUIData.s_nHeroID);
        m_pHeroName.text = actorData.m_Name;
        m_pHeroIcon.spriteName = actorData.m_ResID.ToString();


        // refresh
        m_pTable.repositionNow = true;
        // The load-more entry shows only while s_nEnd is 0.
        m_pMore.gameObject.SetActive(ForumUIData.s_nEnd == 0);

        //刷新后还原滚动列表的位置
        if (!ForumUIData.s_bAddForumInfo)
        {
            // Unless posts were appended, the scroll returns to the top; when they were appended,
            // the reader keeps their place.
            m_pPanel.GetComponent<UIScrollView>().ResetPosition();
            m_pPanel.GetComponent<UIScrollView>().InvalidateBounds();
        }

    }

    void RefreshForumLike()
    {
        foreach (Transform child in m_pTable.transform)
        {
            ForumItemUI refreshTab = child.GetComponent<ForumItemUI>();
            if (refreshTab != null)
            {
                // Flags only the matching row, which redraws on its next Update to show the new
                // like count.
                if (refreshTab.m_pForumInfo != null && refreshTab.m_pForumInfo.m_ID == ForumUIData.s_bRefreshForumLikeID)
                {
                    refreshTab.m_bRefresh = true;
                }
            }
        }
    }
}
