/*
 * One row of the hero message board. In Awake each instance takes the next value of a shared
 * static counter as its row index into ForumUIData.s_pForumInfo, and names itself 1000 plus that
 * index. Redraws are deferred through m_bRefresh, which Awake and ForumUI set; OnEnable or Update
 * consumes it and calls Refresh. Refresh binds the row's post, or hides the row when the list is
 * shorter. The like button sends the bound post's id.
 */
using UnityEngine;
using System;


/// <summary>
/// 武将留言板.
/// </summary>
public class ForumItemUI : MonoBehaviour
{
    public static int m_nShareIndex = 0;
    static ForumItemUI()
    {
    }

    public bool m_bRefresh = false;

    // root
    private Transform m_pRoot = null;

    private UISprite m_pHeroIcon = null;
    private UISprite m_pHeroBg = null;
    private UILabel m_pHeroName = null;
    private UILabel m_pHeroLevel = null;
    private UISprite m_pHeroRank = null;
    private UILabel m_pInfo = null;
    private GameObject m_pGoodObj = null;
    private UILabel m_pGoodNum = null;

    public int m_nIndex = -1;
    public ForumInfo m_pForumInfo = null;

    // init
    public void Awake()
    {
        // Indices follow creation order: with the counter at 2, this row gets index 2, the counter
        // becomes 3, and the object is named 1002.
        m_nIndex = m_nShareIndex++;

        m_pRoot = transform;

        m_pHeroIcon = m_pRoot.FindChild("Item").GetComponent<UISprite>();
        m_pHeroBg = m_pHeroIcon.transform.FindChild("Bg").GetComponent<UISprite>();
        m_pHeroName = m_pHeroIcon.transform.FindChild("Name").GetComponent<UILabel>();
        m_pHeroLevel = m_pHeroIcon.transform.FindChild("Level").GetComponent<UILabel>();
        m_pHeroRank = m_pHeroIcon.transform.FindChild("Sprite").GetComponent<UISprite>();

        m_pInfo = m_pRoot.FindChild("Info").GetComponent<UILabel>();

        m_pGoodObj = m_pRoot.FindChild("Sprite").gameObject;
        m_pGoodNum = m_pRoot.FindChild("good").GetComponent<UILabel>();
        UIEventListener.Get(m_pGoodObj).onClick = MakeGood;

        gameObject.name = (1000 + m_nIndex).ToString();

        // The check uses the counter after the increment, so with 2 posts the third row (index 2,
        // counter 3) hides itself at once.
        if (m_nShareIndex > ForumUIData.s_pForumInfo.Count)
        {
            gameObject.SetActive(false);
        }

        m_bRefresh = true;
    }

    public void OnEnable()
    {
        // Update does not run while the row is inactive, so OnEnable consumes a refresh that was
        // flagged while it was hidden.
        if (m_bRefresh == true)
        {
            m_bRefresh = false;
            Refresh();
        }
    }

    public void Update()
    {
        if (m_bRefresh == true)
        {
            m_bRefresh = false;
            Refresh();
        }
    }

    // function
    private void Refresh()
    {
        if (m_nIndex < ForumUIData.s_pForumInfo.Count)
        {
            m_pForumInfo = ForumUIData.s_pForumInfo[m_nIndex];
            m_pHeroIcon.spriteName = m_pForumInfo.m_Icon.ToString();
            ///设置留言板头像边框
            m_pHeroBg.spriteName = m_pForumInfo.m_nFrame.ToString();
            m_pHeroName.text = m_pForumInfo.m_Name;
            m_pHeroLevel.text = "Lv." + m_pForumInfo.m_Level.ToString();
            // The first three rows show the rank sprites rank_1 to rank_3.
            if (m_nIndex < 3)
            {
                m_pHeroRank.gameObject.SetActive(true);
                m_pHeroRank.spriteName = "rank_" + (m_nIndex + 1).ToString();
            }
            else
            {
                m_pHeroRank.gameObject.SetActive(false);
            }
            m_pInfo.text = m_pForumInfo.m_Info;
            m_pGoodNum.text = m_pForumInfo.m_Good.ToString();
        }
        else
        {
            m_pForumInfo = null;
            gameObject.SetActive(false);
        }
    }

    public void MakeGood(GameObject pObj)
    {
        // Uses the post bound by the last Refresh; a row past the end of the list has none.
        MessageSendManager.Instance().SendProto1502(ForumUIData.s_nHeroID, m_pForumInfo.m_ID);
    }
}
