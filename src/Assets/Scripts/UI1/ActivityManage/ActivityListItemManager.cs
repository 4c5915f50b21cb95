/*
 * Builds and lays out the activity list rows from ActivityManageData.OperateActiveNList. Other
 * classes call the static DataDeal, which forwards to the last instance that ran Awake. That
 * rebuild reuses existing child rows, instantiates the list-button prefab for any extra entries,
 * then asks the grid to reposition. On the first rebuild after each enable, the panel goes back to
 * the Y saved at its first reset and its clip offset is cleared, so the list starts at the top.
 */
using System;
using UnityEngine;

public class ActivityListItemManager : MonoBehaviour
{
    /// <summary>
    /// Last instance to run Awake; DataDeal does nothing while this is null.
    /// </summary>
    private static ActivityListItemManager current;

    private GameObject mListObj;

    /// <summary>
    /// Panel Y captured once, on the first ResetPosition after Awake; later resets restore this
    /// same value.
    /// </summary>
    private float mPanelY;

    private bool mIsSavePosition;

    /// <summary>
    /// Set on every enable so that only the first rebuild after opening resets the scroll position.
    /// </summary>
    public bool IsRestPosition;

    private void Awake()
    {
        // The prefab is loaded once here and cloned for each entry beyond the existing children.
        this.mListObj = (ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_ActivityListButton")) as GameObject);
        this.mIsSavePosition = true;
        ActivityListItemManager.current = this;
    }

    private void OnEnable()
    {
        this.IsRestPosition = true;
    }

    public static void DataDeal()
    {
        if (ActivityListItemManager.current != null)
        {
            ActivityListItemManager.current.ListDataDeal();
        }
    }

    private void ListDataDeal()
    {
        this.InstanceObj(ActivityManageData.Instance().OperateActiveNList.size);
        base.gameObject.GetComponent<UIGrid>().repositionNow = true;
        this.ResetPosition();
        // Scrolling is off for up to six entries and on for seven or more.
        if (ActivityManageData.Instance().OperateActiveNList.size <= 6)
        {
            base.gameObject.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            base.gameObject.GetComponent<UIScrollView>().enabled = true;
        }
    }

    private void InstanceObj(int Count)
    {
        UIGrid component = base.gameObject.GetComponent<UIGrid>();
        // Branches on whether the existing children already cover every entry. Example: 5 children
        // and 3 entries show and fill children 0–2, while children 3 and 4 are hidden and keep
        // their old data. Count is the list size here.
        if (ActivityManageData.Instance().OperateActiveNList.size - base.transform.childCount <= 0)
        {
            for (int i = 0; i < base.transform.childCount; i++)
            {
                Transform child = base.transform.GetChild(i);
                if (i < Count)
                {
                    child.gameObject.SetActive(true);
                }
                else
                {
                    child.gameObject.SetActive(false);
                }
                ActivityListItem activityListItem = child.gameObject.GetComponent<ActivityListItem>();
                if (activityListItem == null)
                {
                    activityListItem = child.gameObject.AddComponent<ActivityListItem>();
                }
                if (i < ActivityManageData.Instance().OperateActiveNList.size)
                {
                    activityListItem.SetInfo(ActivityManageData.Instance().OperateActiveNList[i]);
                }
            }
            component.repositionNow = true;
        }
        else
        {
            // When there are more entries than children, each existing child takes entries
            // 0..childCount-1 and new rows are made for the rest. Example: 2 children and 5
            // entries create rows named 2, 3 and 4.
            for (int k = 0; k < base.transform.childCount; k++)
            {
                Transform child2 = base.transform.GetChild(k);
                child2.gameObject.SetActive(true);
                ActivityListItem activityListItem3 = child2.gameObject.GetComponent<ActivityListItem>();
                if (activityListItem3 == null)
                {
                    activityListItem3 = child2.gameObject.AddComponent<ActivityListItem>();
                }
                activityListItem3.SetInfo(ActivityManageData.Instance().OperateActiveNList[k]);
            }
            for (int j = base.transform.childCount; j < ActivityManageData.Instance().OperateActiveNList.size; j++)
            {
                GameObject gameObject = UnityEngine.Object.Instantiate(this.mListObj) as GameObject;
                // Assigning parent keeps the world scale, so localScale is reset to one
                // afterwards.
                gameObject.transform.parent = base.gameObject.transform;
                gameObject.name = j.ToString();
                gameObject.transform.localScale = Vector3.one;
                ActivityListItem activityListItem2 = gameObject.gameObject.GetComponent<ActivityListItem>();
                if (activityListItem2 == null)
                {
                    activityListItem2 = gameObject.gameObject.AddComponent<ActivityListItem>();
                }
                if (j < ActivityManageData.Instance().OperateActiveNList.size)
                {
                    activityListItem2.SetInfo(ActivityManageData.Instance().OperateActiveNList[j]);
                }
            }
            component.repositionNow = true;
        }
    }

    private void ResetPosition()
    {
        if (this.IsRestPosition)
        {
            this.IsRestPosition = false;
            if (this.mIsSavePosition)
            {
                this.mPanelY = base.transform.localPosition.y;
                this.mIsSavePosition = false;
            }
            base.transform.localPosition = new Vector3(base.transform.localPosition.x, this.mPanelY, base.transform.localPosition.z);
            // NGUI scrolling shifts both the panel position and its clip offset, so both are
            // restored to undo it.
            base.GetComponent<UIPanel>().clipOffset = Vector2.zero;
        }
    }
}
