/*
 * Shows a paged, searchable list of guilds and a switch to a guild-creation panel. NotSociatyUI
 * wires the buttons in Awake and sends proto 905 with a search text and page number for each
 * search or page change. The NotSociatyUIData singleton tracks the current and maximum page, the
 * selected item and the flags that Update polls. The list itself is a NotSociatyItemManager, an
 * NGUI UIWrapContent that keeps up to five reusable rows. Those rows are filled from the static
 * NotSociatyUI.sServerSociatyMessage list each time the manager is enabled.
 */
using UnityEngine;
using System.Collections.Generic;

public class NotSociatyItemManager : UIWrapContent
{
    private int Count;
    private GameObject TempObj;
    /// <summary>
    /// Cap on pooled row objects. Rows beyond the data count are hidden, not destroyed.
    /// </summary>
    private int MaxSize = 5;

    /// <summary>
    /// Makes the first InCount rows active, up to MaxSize. With five children, InCount 3 leaves
    /// children 0 to 2 active and 3 to 4 hidden. With fewer children than InCount, all existing
    /// ones are shown and child 0 is cloned to reach five.
    /// </summary>
    public void InitGridItemGameObj(int InCount)
    {
        // itemSize is the UIWrapContent spacing between rows, set before the layout is built.
        itemSize = 95;

        if (transform.childCount == MaxSize)
        {
            for (int i = 0; i < MaxSize; ++i)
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
                        {
                            transform.GetChild(i).gameObject.SetActive(true);
                        }
                        else {
                            transform.GetChild(i).gameObject.SetActive(false);
                        }
                    }
                }
            }
        }
        else
        {
            int childCount = transform.childCount;
            for (int i = 0; i < transform.childCount; ++i)
            {
                if (transform.GetChild(i) != null)
                {                  
                    transform.GetChild(i).gameObject.SetActive(true);
                }
            }

            // Needs at least one existing child here, since child 0 is the template for every
            // clone.
            int need = MaxSize - transform.childCount;

            if (TempObj == null) {
                TempObj = transform.GetChild(0).gameObject;
            }
            for (int i = 0; i < need; ++i)
            {
                GameObject go = Instantiate(TempObj, TempObj.transform.position, TempObj.transform.rotation) as GameObject;
                go.transform.parent = transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localEulerAngles = Vector3.zero;
                go.transform.localScale = Vector3.one;

                // Hides clones whose row index is at or past InCount. For example, with 2 children
                // and InCount 3, clone 0 becomes row 2 and stays active (0+2+1 is not above 3),
                // while clones 1 and 2 are hidden.
                if (i + childCount + 1 > InCount)
                {
                    go.SetActive(false);
                }
            }

        }

        // Passes one less than the count, so 3 entries give 2.
        Init(InCount - 1);
    }

    /// <summary>
    /// Runs each time NotSociatyUI.InitItem toggles this component off and on, which is how the
    /// list is rebuilt after new data arrives.
    /// </summary>
    void OnEnable()
    {

        Count = NotSociatyUI.sServerSociatyMessage.Count;
        InitGridItemGameObj(Count);
    }

    /// <summary>
    /// Wrapped rows are reused for different indexes, so the same row may already carry a
    /// SociatyItem and is simply re-initialised. Indexes past the end of the data leave the row as
    /// it was.
    /// </summary>
    protected override void UpdateItem(Transform item, int index)
    {
        if (NotSociatyUI.sServerSociatyMessage.Count > index){
            SociatyItem mSociatyItem = item.gameObject.GetComponent<SociatyItem>();
            if (mSociatyItem == null)
            {
               mSociatyItem = item.gameObject.AddComponent<SociatyItem>();
            }        
            mSociatyItem.Init(NotSociatyUI.sServerSociatyMessage[index]);
        }
    }

}

public class NotSociatyUI : MonoBehaviour {

    public static List<guild.GuildItem> sServerSociatyMessage;
    GameObject mCreateSociatyPanel;
    GameObject mFindSociatyObj;

    GameObject mItemsParent;
    UITable mTable;

    UIInput mInput;

    UIScrollView mScrollView;
    NotSociatyItemManager mManager;

    TweenScale m_TweenScale;

    TweenScale m_FindTweenScale;

    UILabel mPage;

    void Awake()
    {
        mCreateSociatyPanel = transform.FindChild("CreateSociaty").gameObject;
        mCreateSociatyPanel.AddComponent<CreateSociatyUI>();

        mFindSociatyObj = transform.FindChild("FindSociaty").gameObject;
        mScrollView = mFindSociatyObj.transform.FindChild("SociatyList").GetComponent<UIScrollView>();

        mItemsParent = mFindSociatyObj.transform.FindChild("SociatyList/Table").gameObject;
        mManager = mItemsParent.AddComponent<NotSociatyItemManager>();
        mTable = mItemsParent.GetComponent<UITable>();

        mInput = mFindSociatyObj.transform.FindChild("FindInput").gameObject.GetComponent<UIInput>();
        mInput.gameObject.transform.FindChild("ButtonFind/ButtonBG").gameObject.AddComponent<UIEventListener>().onClick = OnClickSearch;
        mFindSociatyObj.gameObject.transform.FindChild("ButtonCreate/ButtonBG").gameObject.AddComponent<UIEventListener>().onClick = OnClickCreate;

        mFindSociatyObj.transform.FindChild("Close").gameObject.AddComponent<UIEventListener>().onClick = OnClickClose;

        mPage = mFindSociatyObj.transform.FindChild("Page").GetComponent<UILabel>();

        mFindSociatyObj.transform.FindChild("Left").gameObject.AddComponent<UIEventListener>().onClick = OnClickLeft;
        mFindSociatyObj.transform.FindChild("Right").gameObject.AddComponent<UIEventListener>().onClick = OnClickRight;


        m_TweenScale = transform.GetComponent<TweenScale>();
        m_FindTweenScale = mFindSociatyObj.transform.GetComponent<TweenScale>();
    }

    /// <summary>
    /// Pages start at 1. The pre-decrement changes the stored page before the request goes out, so
    /// page 3 sends 2 and mCurPage becomes 2. Paging sends an empty search text.
    /// </summary>
    void OnClickLeft(GameObject obj)
    {
        if (NotSociatyUIData.Instance().mCurPage <= 1)
        {
            return;
        }

        MessageSendManager.Instance().SendProto905(string.Empty, --NotSociatyUIData.Instance().mCurPage);
    }

    /// <summary>
    /// Stops at mMaxPage; below it, the stored page is incremented first and the new value is sent.
    /// </summary>
    void OnClickRight(GameObject obj)
    {
        if (NotSociatyUIData.Instance().mCurPage >= NotSociatyUIData.Instance().mMaxPage)
        {
            return;
        }


        MessageSendManager.Instance().SendProto905(string.Empty, ++NotSociatyUIData.Instance().mCurPage);
    }

    /// <summary>
    /// A search always asks for page 1 with the typed text.
    /// </summary>
    void OnClickSearch(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        MessageSendManager.Instance().SendProto905(mInput.value, 1);
    }

    void OnClickClose(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        SociatyUIData.Instance().SetFlag(4096, 0);
        
    }

    void OnClickCreate(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        mFindSociatyObj.gameObject.SetActive(false);
        mCreateSociatyPanel.gameObject.SetActive(true);
    }



    /// <summary>
    /// sServerSociatyMessage must already be set when the panel opens, since its Count is read
    /// here. The list is rebuilt only when it holds entries. The label shows the page as
    /// current/max, such as 2/5.
    /// </summary>
    void OnEnable()
    {
        Init(); 

        if(sServerSociatyMessage.Count!=0)
            InitItem();
        
        mPage.text = NotSociatyUIData.Instance().mCurPage +"/"+NotSociatyUIData.Instance().mMaxPage;
        mInput.value = string.Empty;

        SociatyUIData.Instance().mCloseType = SociatyClosePanelType.CloseAll;
        if (m_TweenScale != null)
        {
            m_TweenScale.enabled = true;
            m_TweenScale.ResetToBeginning();
        }
    }

    /// <summary>
    /// Reopens on the find view, replaying its tween, with the create panel hidden.
    /// </summary>
    void Init()
    {
        mFindSociatyObj.gameObject.SetActive(true);
        if (m_FindTweenScale != null)
        {
            m_FindTweenScale.enabled = true;
            m_FindTweenScale.ResetToBeginning();
        }

        mCreateSociatyPanel.gameObject.SetActive(false);       
    }

    /// <summary>
    /// The else-if chain handles at most one flag per frame. A flag that is set but skipped stays
    /// set and is handled on a later frame. Flag 8 rebuilds the list and page label, flags 16 and
    /// 32 update the selected item, and flag 64 returns from the create panel to the find view.
    /// </summary>
    void Update()
    {
        if (NotSociatyUIData.Instance().CheckFlag(8, 0))
        {
            InitItem();
            mPage.text = NotSociatyUIData.Instance().mCurPage + "/" + NotSociatyUIData.Instance().mMaxPage;
            NotSociatyUIData.Instance().ClearFlag(8, 0);
        }
        else if (NotSociatyUIData.Instance().CheckFlag(16, 0))
        {
            // mSociatySelect must be set before flag 16 or 32 is raised, or the call on it throws.
            SociatyItem mSociatyItem = NotSociatyUIData.Instance().mSociatySelect;
            mSociatyItem.SetApply();

            NotSociatyUIData.Instance().ClearFlag(16, 0);
        }
        else if (NotSociatyUIData.Instance().CheckFlag(32, 0))
        {
            SociatyItem mSociatyItem = NotSociatyUIData.Instance().mSociatySelect;
            mSociatyItem.SetCancelApply();

            NotSociatyUIData.Instance().ClearFlag(32, 0);
        }
        else if (NotSociatyUIData.Instance().CheckFlag(64, 0))
        {
            mFindSociatyObj.gameObject.SetActive(true);
            if (m_FindTweenScale != null)
            {
                m_FindTweenScale.enabled = true;
                m_FindTweenScale.ResetToBeginning();
            }
            InitItem();
            mCreateSociatyPanel.gameObject.SetActive(false);
            NotSociatyUIData.Instance().ClearFlag(64, 0);
        }
    }

    void InitItem()
    {
        mManager.enabled = false;
        mManager.enabled = true;

        mScrollView.ResetPosition();
    }
}


/// <summary>
/// Lazily created singleton that carries paging state, the selected item and the flags read by
/// NotSociatyUI.
/// </summary>
public class NotSociatyUIData : Flagable
{
    public List<GameObject> mNotSociatyItemList = new List<GameObject>();
    public List<GameObject> mCreateIconList = new List<GameObject>();
    public guild.GuildItem mSociatyItem;
    public SociatyItem mSociatySelect;
    private static NotSociatyUIData _instance;
    public const int MESSAGE_SOCIATY = NotSociatyUIDataFlag.RefreshApplySociaty;
    public const int APPLY_OK = NotSociatyUIDataFlag.RefreshCancelApplySociaty;
    public const int UNITE_SOCIATY = NotSociatyUIDataFlag.RefreshList;

    public int mCurPage;
    public int mMaxPage;

    public static NotSociatyUIData Instance()
    {
        if (_instance == null)
        {
            _instance = new NotSociatyUIData();
           
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(NotSociatyUIData) + " as singleton!");
            }
        }

        return _instance as NotSociatyUIData;
    }

    /// <summary>
    /// Each loaded object is given a SociatyItem, hidden and stored. Flag 1 is raised when the
    /// stored count equals the server list count, so with four guilds it is set on the fourth load.
    /// The list is not cleared here.
    /// </summary>
    public void NotifyNotSociatyItemModelLoaded(GameObject obj, guild.GuildItem info)
    {
        SociatyItem my = obj.AddComponent<SociatyItem>();
        my.Init(info);
        obj.gameObject.SetActive(false);
        mNotSociatyItemList.Add(obj);

        if (mNotSociatyItemList.Count == NotSociatyUI.sServerSociatyMessage.Count)
        {
             SetFlag(1, 0);
        }
    }

    /// <summary>
    /// The sprite id also becomes the object name. Flag 4 is raised once as many icons are stored
    /// as there are icon entries in SociatyDataManager.
    /// </summary>
    public void NotifySociatyCreateIconItemModelLoaded(GameObject obj, string id)
    {
        obj.GetComponent<UISprite>().spriteName = id;
        obj.name = id;
        obj.gameObject.SetActive(false);
        mCreateIconList.Add(obj); 
        
        if (mCreateIconList.Count == SociatyDataManager.Instance().m_SociatyIconDatas.Count)
        {
            SetFlag(4, 0);
        }
    }
}
