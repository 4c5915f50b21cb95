/*
 * Switches among the list, venue, info and single panels of one window by checking DiaoXiangUIData
 * flags every frame. Child views set flag 1 when a venue is clicked and flag 4 or 8 when a statue
 * card is clicked; the manager shows the matching panel and clears the flag so it acts only once.
 * mCloseType tracks the depth, 0 for the list, 1 for a venue and 2 for the single panel, so the
 * close button steps back one level before it closes the window.
 */
using UnityEngine;
public class DiaoXiangPanelManager : MonoBehaviour
{
    //** 三个界面之间要能相互切换 *//
    private DiaoXiangGuanPanleUI mDiaoXiangGuanPanel;
    private DiaoXiangMainPanelUI mDiaoXiangMainPanel;
    private InfoPanelUI mDiaoXiangInfoPanel;
    private SinglePanelUI mDiaoXiangSinglePane;
    private int mCloseType;
    private GameObject mCloseButton;

    void Awake()
    {
        mDiaoXiangGuanPanel = transform.FindChild("DiaoXiaoGuanPanel").gameObject.AddComponent<DiaoXiangGuanPanleUI>();
        mDiaoXiangMainPanel = transform.FindChild("MainPanel").gameObject.AddComponent<DiaoXiangMainPanelUI>();
        mDiaoXiangInfoPanel = transform.FindChild("InfoPanel").gameObject.AddComponent<InfoPanelUI>();
        mDiaoXiangSinglePane = transform.FindChild("SinglePanel").gameObject.AddComponent<SinglePanelUI>();
        mCloseButton = transform.FindChild("ClosePanel/TopLeft/Exit").gameObject;

        UIEventListener.Get(mCloseButton).onClick = OnCloseButton;
    }

    void OnEnable()
    {
        // Each time the window opens it starts at the list panel with depth 0.
        mCloseType = 0;
        mDiaoXiangMainPanel.gameObject.SetActive(true);
        mDiaoXiangGuanPanel.gameObject.SetActive(false);
        mDiaoXiangInfoPanel.gameObject.SetActive(false);
        mDiaoXiangSinglePane.gameObject.SetActive(false);

        mCloseButton.gameObject.SetActive(true);
    }
    void OnCloseButton(GameObject obj)
    {
        // Depth 0 closes the whole window, depth 1 returns from the venue panel to the list, and
        // depth 2 returns to the venue panel and hides the info and single panels.
        if(mCloseType == 0)
        {
            UIManager.Instance().CloseUI(GAMEUI.UI_DiaoXiang, false, true);
        }
        else
        {
            //** 需要分情况 **//
            if (mCloseType == 1)
            { 
                mDiaoXiangMainPanel.gameObject.SetActive(true);
                mDiaoXiangGuanPanel.gameObject.SetActive(false);
                mCloseType = 0;
            }
            else if (mCloseType == 2)
            {
                mDiaoXiangGuanPanel.gameObject.SetActive(true);
                mDiaoXiangInfoPanel.gameObject.SetActive(false);
                mCloseButton.gameObject.SetActive(true);
                mDiaoXiangSinglePane.gameObject.SetActive(false);
                mCloseType = 1;
            }
        }
    }

    void Update()
    {
        // Flag 64 only shows the close button again.
        if(DiaoXiangUIData.Instance().CheckFlag(64, 0))
        {
            mCloseButton.gameObject.SetActive(true);
            DiaoXiangUIData.Instance().ClearFlag(64, 0);
        }
        // Flags are checked in a fixed order within a frame, so if flags 4 and 1 are both set,
        // flag 1's block runs last and decides the panel and the depth.
        if(DiaoXiangUIData.Instance().CheckFlag(4, 0))
        {
            //** 出现这个界面 **//
            mDiaoXiangInfoPanel.gameObject.SetActive(false);
            mCloseButton.gameObject.SetActive(true);
            mDiaoXiangGuanPanel.gameObject.SetActive(false);
            // The single panel replaces the venue panel, and depth 2 lets the close button lead
            // back to it.
            mDiaoXiangSinglePane.gameObject.SetActive(true);
            mCloseType = 2;
            DiaoXiangUIData.Instance().ClearFlag(4, 0);
        }
        if (DiaoXiangUIData.Instance().CheckFlag(8, 0))
        {
            //** 出现这个界面 **//
            mDiaoXiangInfoPanel.gameObject.SetActive(true);
            // The info panel hides the close button until flag 64 brings it back.
            mCloseButton.gameObject.SetActive(false);
            DiaoXiangUIData.Instance().ClearFlag(8, 0);
        }
        if(DiaoXiangUIData.Instance().CheckFlag(1, 0))
        {
            //** 出现这个界面 **//
            mDiaoXiangMainPanel.gameObject.SetActive(false);
            mDiaoXiangGuanPanel.gameObject.SetActive(true);
            mCloseType = 1;
            mCloseButton.gameObject.SetActive(true);
            DiaoXiangUIData.Instance().ClearFlag(1, 0);
        }
    }
}
