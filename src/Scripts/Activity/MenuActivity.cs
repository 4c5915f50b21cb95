/*
 * Builds the activity bar. Start loads the button prefab. Each Update then rebuilds the buttons
 * from MenuActivityData.MenuList when flag (1, 0) is set, recomputes the red dot when the static
 * s_UpdateMenuActivePoint is raised, and passes countdown handling on to SlotMachingActivity.
 * Existing children of Panel are reused and shown or hidden by index. New buttons are cloned only
 * for list entries beyond the current child count.
 */
using UnityEngine;

/// <summary>
/// 功能描述：活动栏
/// </summary>
public class MenuActivity : MonoBehaviour
{
    /// <summary>
    /// A static request flag that any code can raise. Update resets it before doing the work, so
    /// each request is handled once.
    /// </summary>
    public static bool s_UpdateMenuActivePoint = false;
    private GameObject mPanel;
    private GameObject mMenuObj;
    /// <summary>
    /// The negative x scale mirrors each cloned button horizontally.
    /// </summary>
    private Vector3 MENU_SCALE = new Vector3(-1f, 1f, 1f);

    /// <summary>
    /// 创建界面
    /// </summary>
    void Start()
    {
        mMenuObj = ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_ActivityButton")) as GameObject;
        mPanel = transform.FindChild("Panel").gameObject;
    }

    void Update()
    {
        if (MenuActivityData.Instance().CheckFlag(1, 0))
        {
            InstanceMenu();
            MenuActivityData.Instance().ClearFlag(1, 0);
        }

        //活动小红点
        if (s_UpdateMenuActivePoint)
        {
            //重置
            s_UpdateMenuActivePoint = false;

            MenuActivityData.Instance().MenuActivityPointDeal();

            // Forces the red dot on only when no other activity has a claimable reward and the
            // slot machine still has uses left. Nothing in this method turns the dot off.
            if (!MenuActivityData.Instance().OtherActivePointState && SlotMachingDatasManager.Instance().RemainingNumber != 0)
            {

                MenuActivityData.Instance().IsDisPlayRedPoint = true;
            }

        }

        // Countdown handling runs only while SlotMachingActivity is not updating its info and
        // MenuActivityData.IsUpdateTimeCD is set.
        if (!SlotMachingActivity.IsUpdateInfo)
        {
            if (MenuActivityData.Instance().IsUpdateTimeCD)//收到发送14150
            {
                SlotMachingActivity.UpdateTimeCDDeal();
            }
        }
    }

    /// <summary>
    /// 实例化物体
    /// </summary>
    void InstanceMenu()
    {
        UIGrid mGrid = mPanel.GetComponent<UIGrid>();
        int mPanelChildCount = mPanel.transform.childCount;
        // Picks between cloning, reusing or both. For example, with 3 children and 5 entries,
        // children 0 to 2 are refilled and entries 3 and 4 are cloned. With 5 children and 3
        // entries, children 3 and 4 are hidden.
        if (mPanelChildCount == 0)
        {
            InstanceObjData(0);
        }
        else if (mPanelChildCount >= MenuActivityData.Instance().MenuList.Count)
        {
            SetActiveObjData(mPanelChildCount);
        }
        else
        {
            SetActiveObjData(mPanelChildCount);
            InstanceObjData(mPanelChildCount);
        }

        mGrid.repositionNow = true;
    }


    /// <summary>
    /// 仅初始化item时调用
    /// </summary>
    void InstanceObjData(int start_i)
    {
        MenuActivityData.Instance().menuDic.Clear();
        for (int i = start_i; i < MenuActivityData.Instance().MenuList.Count; i++)
        {
            GameObject obj = Instantiate(mMenuObj) as GameObject;
            obj.transform.parent = mPanel.transform;
            // The object name and the first SetInfo argument both equal the MenuList index.
            obj.name = i.ToString();
            obj.transform.position = Vector3.zero;
            obj.transform.localScale = MENU_SCALE;
            MenuActivityItem MenuItems = obj.gameObject.GetComponent<MenuActivityItem>();
            if (MenuItems == null)
            {
                MenuItems = obj.gameObject.AddComponent<MenuActivityItem>() as MenuActivityItem;
            }
            MenuItems.SetInfo(i, MenuActivityData.Instance().MenuList[i].menuName, MenuActivityData.Instance().MenuList[i].menuId, MenuActivityData.Instance().MenuList[i].iconId, MenuActivityData.Instance().MenuList[i].beforeTimes, MenuActivityData.Instance().MenuList[i].status, MenuActivityData.Instance().MenuList[i].menuType);
        }
    }

    /// <summary>
    /// 初始化Item并更改Item的显示与否
    /// </summary>
    void SetActiveObjData(int mPanelChildCount)
    {

        // Every existing child gets a MenuActivityItem, but only children with a matching list
        // entry are shown and refilled. The rest are hidden and keep their old data.
        for (int i = 0; i < mPanelChildCount; ++i)
        {
            Transform t = mPanel.transform.GetChild(i);
            if (i < MenuActivityData.Instance().MenuList.Count)
            {
                t.gameObject.SetActive(true);
            }
            else
            {
                t.gameObject.SetActive(false);
            }

            MenuActivityItem MenuItems = t.gameObject.GetComponent<MenuActivityItem>();
            if (MenuItems == null)
            {
                MenuItems = t.gameObject.AddComponent<MenuActivityItem>() as MenuActivityItem;
            }
            if (i < MenuActivityData.Instance().MenuList.Count)
            {
                MenuItems.SetInfo(i, MenuActivityData.Instance().MenuList[i].menuName, MenuActivityData.Instance().MenuList[i].menuId, MenuActivityData.Instance().MenuList[i].iconId, MenuActivityData.Instance().MenuList[i].beforeTimes, MenuActivityData.Instance().MenuList[i].status, MenuActivityData.Instance().MenuList[i].menuType);
            }
        }
    }
}
