///战报界面

using UnityEngine;
using battle_report;
public class ZhanBaoUI : MonoBehaviour {
	///标签总数
	private const int Tab_COUNT = 3;
	///表格
	private UIGrid m_grid;
	///表格transform
	private Transform m_GridTran;
	///可滚动列表
	private GameObject m_ScrollView;
	///原始Item
	private GameObject m_originItem;
	///提示没有战报
	private GameObject m_TipOfNone;
	///来源
	private UILabel lb_Source;

	///选中颜色
	private Color SELECT_COLOR = new Color(85 / 255f, 213 / 255f, 1f);
	///未选中颜色
	private Color UNSELECT_COLOR = new Color(184 / 255f, 184 / 255f, 184 / 255f);
    ///当前标签
    private int ActiveTab;
    ///标签数组
    private UILabel[] m_Tabs;
    ///来源数组
    private string[] m_Sources;
    ///标签闪烁集合
    private GameObject[] m_TabsSprite;

    /// <summary>
    /// The request uses a 1-based tab number, but ActiveTab is 0-based, so tab 1 matches highlight
    /// 0.
    /// </summary>
    void OnEnable() {
        MessageSendManager.Instance().Send1850Proto(1);
        SetActiveTab(0);
    }

    void Awake() {
        Transform mTran = transform;
        ///获取Item列表
        m_ScrollView = mTran.FindChild("ScrollView").gameObject;
        m_TipOfNone = mTran.FindChild("TipOfNone").gameObject;
        lb_Source = mTran.FindChild("Source").GetComponent<UILabel>();

        Transform temTrans;
        ///标签初始化
        Transform mTabTran = mTran.FindChild("Tab");
        m_Tabs = new UILabel[Tab_COUNT];
        m_TabsSprite = new GameObject[Tab_COUNT];
        // Tab children are named "1" to "3"; OnClickTabButton parses these names, so renaming them
        // breaks tab clicks.
        for (int i = 1; i <= Tab_COUNT; i++)
        {
            temTrans = mTabTran.FindChild(i.ToString());
            m_Tabs[i - 1] = temTrans.GetComponent<UILabel>();
            m_TabsSprite[i - 1] = temTrans.FindChild("Sprite").gameObject;
            UIEventListener.Get(temTrans.gameObject).onClick = OnClickTabButton;
        }

        m_Sources = new string[Tab_COUNT];
        m_Sources[0] = TextIndex.ZhanBaoSource1;
        m_Sources[1] = TextIndex.ZhanBaoSource2;
        m_Sources[2] = TextIndex.ZhanBaoSource3;
        

        m_GridTran = mTran.FindChild("ScrollView/Grid");
        // Every grid child gets a ZhanBaoItem. Clones made later are instantiated from the first
        // child, so they carry it too.
        foreach (Transform child in m_GridTran) {
            child.gameObject.AddComponent<ZhanBaoItem>();
        }
        m_grid = m_GridTran.GetComponent<UIGrid>();
        m_originItem = m_GridTran.GetChild(0).gameObject;

        ///关闭按钮
        GameObject closeButton = mTran.FindChild("CloseButton").gameObject;
        UIEventListener.Get(closeButton).onClick = OnClickCloseButton;
    }

    void Update()
    {
        // Flag (1,0) is set by ZhanBaoUIData.RefreshList and cleared here, so each list response
        // triggers one rebuild.
        if (ZhanBaoUIData.Instance().CheckFlag(1, 0))
        {
            RefreshList();
            ZhanBaoUIData.Instance().ClearFlag(1, 0);
        }
    }

    /// <summary>
    /// 刷新列表
    /// </summary>
    void RefreshList() {
        // Makes sure there are enough item children, fills the first count of them and hides the
        // rest. With no reports, the empty tip replaces the list.
        int mHasCount = ZhanBaoUIData.Instance().ReportList.Count;
		InitZhanBaoItem(mHasCount);
		int mCount = m_GridTran.childCount;
        SetActiveTab(ActiveTab);
		if(mHasCount == 0){
			m_ScrollView.SetActive(false);
			m_TipOfNone.SetActive(true);
		}else{
			m_ScrollView.SetActive(true);
			m_TipOfNone.SetActive(false);
			// Example: with 3 children and 5 reports, two clones are added and all are filled; a
			// later list of 2 hides children 2 to 4.
			for (int i = 0; i < mCount ; i++)	{
				GameObject itemObj = m_GridTran.GetChild(i).gameObject;
				if(i < mHasCount){
					ZhanBaoItem mItem = itemObj.GetComponent<ZhanBaoItem>();
					if(mItem != null){
						mItem.SetInfo(ZhanBaoUIData.Instance().ReportList[i]);
					}
				}
				itemObj.SetActive(i<mHasCount);
			}
		}
        SetActiveTab(ActiveTab);
		// Scrolls back to the top after the contents change.
		m_ScrollView.GetComponent<UIScrollView>().ResetPosition();
	}

	/// <summary>
	/// 初始化列表 保证够count个
	/// </summary>
	void InitZhanBaoItem(int count) {
		int mCount = m_GridTran.childCount;
		if (mCount < count) {
			for (int i = 0,max = count - mCount; i < max; i++) {
				GameObject go = NGUITools.AddChild(m_GridTran.gameObject, m_originItem);
			}
		}
		m_grid.Reposition();
	}

    /// <summary>
    /// Values outside 0 to 2 leave every tab unhighlighted and the source label unchanged.
    /// </summary>
    private void SetActiveTab(int active)
    {
        for (int i = 0; i < Tab_COUNT; i++)
        {
            if (i == active)
            {
                lb_Source.text = m_Sources[i];
                m_Tabs[i].color = SELECT_COLOR;
                m_TabsSprite[i].SetActive(true);
            }
            else
            {
                m_Tabs[i].color = UNSELECT_COLOR;
                m_TabsSprite[i].SetActive(false);
            }
        }
        ActiveTab = active;
    }

    void OnClickTabButton(GameObject gobj)
    {
        int index;
        if (int.TryParse(gobj.name, out index))
        {
            // The highlight is not repainted here. It is applied in RefreshList when the response
            // arrives: clicking "2" sends 2 and stores 1.
            MessageSendManager.Instance().Send1850Proto(index);
            ActiveTab = index-1;
        }
        else
        {
            Debug.LogError(TextIndex.ZBError);
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

	void OnClickCloseButton(GameObject gobj) {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        UIManager.Instance().CloseUI(GAMEUI.UI_ZhanBao, false, false);
	}

}
