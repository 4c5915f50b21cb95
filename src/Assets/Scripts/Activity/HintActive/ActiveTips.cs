/*
 * Shows up to seven activity tip icons in a grid, plus one detail panel that they share. Every
 * frame, Update polls flag (1, 0) on ActiveTipsData. When the flag is set, it destroys the
 * existing items whose menu ids appear in TipsMenuList, clones the template Item for the new
 * entries, fills each clone from the list, and clears the flag. Replies to messages 1336 and 1345
 * store their text in WorldFallDatasManager and refill the panel's title and body. The static
 * current reference is set in Start, and items use it through the static methods to open, close or
 * remove themselves.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 活动提示总脚本
/// </summary>
public class ActiveTips : MonoBehaviour 
{
    /// <summary>
    /// Assigned at the end of Start. While it is null, OpenPanel, ClosePanel and DestroyItem do
    /// nothing.
    /// </summary>
    static private ActiveTips current;//当前对象
    /// <summary>
    /// Template that ShowItem clones. Each clone is placed under the same parent, which is the
    /// grid.
    /// </summary>
    private GameObject mItem;//实例化Obj
    /// <summary>
    /// Replaced by a new list on every ShowItem call, so it holds only the latest batch minus any
    /// items removed through DestroyItem.
    /// </summary>
    private List<GameObject> mItemList;//Obj列表
    private UIGrid mGrid;//UIGrid组件

    private GameObject mActivePanel;
    private UILabel mActiveContent;
    private UILabel mActiveTitle;
    private int Count;

    void Start()
    {
        mGrid = transform.FindChild("Panel").GetComponent<UIGrid>();
        mItem = mGrid.transform.FindChild("Item").gameObject;

        mActivePanel = transform.FindChild("ActivityPanel").gameObject;
        mActiveContent = mActivePanel.transform.FindChild("ActiveIntroduction").GetComponent<UILabel>();
        mActiveTitle = mActivePanel.transform.FindChild("ActiveName").GetComponent<UILabel>();

        // Set after all the lookups, so the static methods only reach an instance whose panel
        // fields are already filled.
        current = this;
    }

    private void InitData()
    {
        mActiveTitle.text = WorldFallDatasManager.Instance().TextDatas.title;
        // Body text is the prefix, then start and end times joined by a hyphen, then the NGUI
        // colour-closing tag [-], a blank line and the activity description.
        mActiveContent.text = TextIndex.LEVELINGACTIVITY_36_0 + WorldFallDatasManager.Instance().StartTime + "-" + WorldFallDatasManager.Instance().EndTime + "[-]\n\n" + WorldFallDatasManager.Instance().TextDatas.activeDesc;
    }

    #region 协议处理
    void OnEnable()
    {
        // Registered on enable and unregistered on disable, so neither reply changes the labels
        // while this object is inactive. InitData relies on Start having already found the labels.
        MessageHandle.instance().RegisterMessage(1336, OnMessage1336);//活动显示小项 
        MessageHandle.instance().RegisterMessage(1345, OnMessage1345);//运营活动开放活动显示小项  
    }

    void OnDisable()
    {
        MessageHandle.instance().UnRegisterMessage(1336, OnMessage1336);
        MessageHandle.instance().UnRegisterMessage(1345, OnMessage1345);
    }

    void OnMessage1336(MessageObject Obj)
    {
        operate_active.C1336_WorldFallInfoRespMessage respMess = (operate_active.C1336_WorldFallInfoRespMessage)Obj.Obj;
        // Both replies write the same TextDatas field, so the panel shows whichever reply arrived
        // last.
        WorldFallDatasManager.Instance().TextDatas = respMess.showItem;
        InitData();
    }

    void OnMessage1345(MessageObject Obj)
    {
        operate_active.C1345_OperateFavorableRespMessage respMess = (operate_active.C1345_OperateFavorableRespMessage)Obj.Obj;
        WorldFallDatasManager.Instance().TextDatas = respMess.item;
        InitData();
    }

    #endregion

    public static void OpenPanel()
    {
        if (current != null)
        {
            current.mActivePanel.SetActive(true);
        }
    }
    public static void ClosePanel()
    {
        if (current != null)
        {
            current.mActivePanel.SetActive(false);
        }
    }

    /// <summary>
    /// 实时监听数据是否需要更新
    /// </summary>
    void Update()
    {      
        // ActiveTipsData.GetData raises this flag each time it replaces the list. It is cleared at
        // the end of this block, so each replacement is processed once.
        if (ActiveTipsData.Instance().CheckFlag(1, 0))
        {
            // Removes the displayed items whose menu ids appear in the new list, so those entries
            // are not shown twice. Items with other ids stay.
            foreach (menu.MenuItem tip in ActiveTipsData.Instance().TipsMenuList)
            {
                ActiveTipsItem.DestroyActive(tip.menuId);
            }

            // The template counts as one child, so new items are added only while fewer than seven
            // clones exist, and at most seven per batch. For example, with 10 tips and only the
            // template present, Count is 7. DestroyItem unparents items immediately, so childCount
            // here already leaves them out even though Destroy finishes later.
            if (mGrid.transform.childCount < 8)
            {
                if (ActiveTipsData.Instance().TipsMenuList.Count > 7)
                {
                    Count = 7;
                }
                else
                {
                    Count = ActiveTipsData.Instance().TipsMenuList.Count;
                }
                ShowItem(Count);
            }

            ActiveTipsData.Instance().ClearFlag(1, 0);
        }
    }

    /// <summary>
    /// 实例化显示提示
    /// </summary>
    private void ShowItem(int count)
    {
        // Does nothing when there is no template to copy.
        if (mItem == null)
            return;
        mItemList = new List<GameObject>();

        for (int i = 0; i < count; i++)
        {
            GameObject obj = Instantiate(mItem) as GameObject;
            obj.transform.parent = mItem.transform.parent;
            obj.SetActive(true);
            // Every clone starts at the template's local position. The grid reposition requested
            // in InitItem then spreads the clones out.
            obj.transform.localPosition = mItem.transform.localPosition;
            obj.transform.localEulerAngles = Vector3.zero;
            obj.transform.localScale = Vector3.one;
            // The clone is named after its list index, which is also the TipsMenuList entry that
            // InitItem gives it.
            obj.name = i.ToString();
            InitItem(obj, i);
        }
    }

    /// <summary>
    /// 初始化Item
    /// </summary>
    /// <param name="_item"></param>
    /// <param name="_index"></param>
    private void InitItem(GameObject _item, int _index)
    {
        if (ActiveTipsData.Instance().TipsMenuList != null)
        {
            ActiveTipsItem Items = _item.gameObject.GetComponent<ActiveTipsItem>();
            if (Items == null)
            {
                Items = _item.gameObject.AddComponent<ActiveTipsItem>() as ActiveTipsItem;
            }
            // A clone whose index is past the end of the list gets no data, but it is still added
            // to mItemList and the grid.
            if (_index < ActiveTipsData.Instance().TipsMenuList.Count)
            {
                Items.SetInfo(ActiveTipsData.Instance().TipsMenuList[_index]);
            }
        }

        mItemList.Add(_item);
        // Asks UIGrid to lay out its children again on its next update.
        mGrid.repositionNow = true;
    }

    public static void DestroyItem(GameObject obj)
    {
        if (current != null)
        {
            // The object is unparented before Destroy, so the grid layout and the childCount check
            // in Update no longer see it during this frame.
            current.mItemList.Remove(obj);
            obj.transform.parent = null;
            Destroy(obj);
            current.mGrid.repositionNow = true;
        }
    }
}
