/*
 * Shows the action buttons for a selected building in the bottom-right panel, and holds a static
 * reference to the live instance. Callers can set sInit and sBuilding before the object wakes, and
 * Awake then builds the buttons from them and clears sInit. OnEnable hides the touch manager's
 * building-function UI, and OnDisable turns it back on and ends the selected-object move display.
 */
using UnityEngine;

public class BuildingListUI : MonoBehaviour
{
    public static BuildingListUI _instance;
    private UnityEngine.GameObject ListPanel;
    private Vector3 Position = new Vector3(0, 30, 0);
    private UnityEngine.GameObject BottomRightObject;
    /// <summary>
    /// Set by callers before this UI wakes; Awake uses it once, then clears it so a later Awake
    /// doesn't apply it again.
    /// </summary>
    public static int[] sInit;
    public static Building sBuilding;

    private UITable m_Table;
    private UILabel mCDTime;

    public BuildingMethod[] m_Methods = null;

    public static BuildingListUI Instance()
    {
        return _instance;
    }
    /// <summary>
    /// The BottomRight, List and CD lookups happen only when sInit is set, and InitFunction and
    /// EnableBottomRightObject rely on those fields, so without sInit they stay null.
    /// </summary>
    void Awake()
    {
        _instance = this;

        if (sInit != null)
        {
            BottomRightObject = base.transform.FindChild("BottomRight").gameObject;
            ListPanel = BottomRightObject.transform.FindChild("List").gameObject;
            mCDTime = BottomRightObject.transform.FindChild("CD").GetComponent<UILabel>();
            InitFunction(sInit, sBuilding);
            sInit = null;
        }

        InitLevelSelectAnchors();
    }

    void OnEnable()
    {
        if (GuideManager.CheckGuideRuning())
        {
            // Guides 12 and 20, and normal play, hide the building-function UI. Any other running
            // guide closes the building-function window instead.
            if (GuideManager.sGuideType == GuideType.Guide_NewGuide12
                || GuideManager.sGuideType == GuideType.Guide_NewGuide20)
            {
                MainUIData.Instance().SetFlag(128);

                TouchManager.sTouchManager.HiddenBuildingFunction();
            }
            else
            {
                //兼容小窗口
                UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION);
            }
        }
        else
        {
            MainUIData.Instance().SetFlag(128);

            TouchManager.sTouchManager.HiddenBuildingFunction();
        }
    }

    void OnDisable()
    {
        TouchManager.sTouchManager.DisableShowSelectMoveObj();

        TouchManager.sTouchManager.ShowBuildingFunction();
    }

    /// <summary>
    /// 根据当前屏幕比例，初始化UI
    /// </summary>
    private void InitLevelSelectAnchors()
    {

        float w = Screen.width;
        float h = Screen.height;
        GameObject objGrid = this.gameObject.transform.FindChild("BottomRight").gameObject;
        Debug.Log(w / 2f + ":" + h / 2f);
        UtilTools.InitAnchors(objGrid, null, 0, 0, 0, 0, false);
    }

    public void EnableBottomRightObject(bool Enable)
    {
        BottomRightObject.SetActive(Enable);
    }

    /// <summary>
    /// Shows one button per function id, up to the number of List children; ids beyond that count
    /// are ignored.
    /// </summary>
    public void InitFunction(int[] function, Building build)
    {
        mCDTime.gameObject.SetActive(false);

        sBuilding = build;

        if (m_Table == null)
        {
            m_Table = ListPanel.gameObject.GetComponent<UITable>();
        }


        // Built once. Slot i is the child named Function(childCount - i), so with 4 children slot
        // 0 is Function4 and slot 3 is Function1.
        if (m_Methods == null)
        {
            int childCount = ListPanel.transform.childCount;
            m_Methods = new BuildingMethod[childCount];

            for (int i = 0; i < childCount; i++)
            {
                m_Methods[i] = ListPanel.transform.FindChild("Function" + (childCount - i)).gameObject.AddComponent<BuildingMethod>();
            }
        }

        int len = ListPanel.transform.childCount;

        for (int i = 0; i < len; ++i)
        {
            if (i < function.Length)
            {
                m_Methods[i].gameObject.SetActive(true);
            }
            else
            {
                m_Methods[i].gameObject.SetActive(false);
            }
        }
        // The table is laid out from the first pass of visibility changes, before the loop below
        // hides ids 15 and 17.
        m_Table.Reposition(false);

        //根据ID进行初始化
        for (int i = 0; i < len; ++i)
        {
            if (i < function.Length)
            {
                if (function[i] != 15 && function[i] != 17)//技能修改 和 改名
                {
                    m_Methods[i].SetID(function[i]);
                }
                else
                {
                    m_Methods[i].gameObject.SetActive(false);
                }
            }
            else
            {
                m_Methods[i].gameObject.SetActive(false);
            }
        }
    }

    #region 科技研究倒计时

    public void SetCreateTime(Vector3 pos, int offx)
    {

    }
    #endregion
}
