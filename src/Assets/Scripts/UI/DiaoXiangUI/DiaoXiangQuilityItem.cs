/*
 * Shows one quality tier in a selectable list, with the selection kept in the DiaoXiangUIData
 * singleton. Init, called with a tier index, loads the tier record and labels the row with either
 * its name and owned count or its unlock level. It then restores the marker if its index is the
 * stored selection, and adds itself to mQuilityList. A click moves the marker from the previous
 * item to this one, stores the index and the item, and raises flags 16 and 128; it reads the
 * record that Init stored.
 */
using System.Collections.Generic;
using UnityEngine;
using statue;

public class DiaoXiangQuilityItem : MonoBehaviour{
    private UILabel mName;
    private UISprite mSelect;

    public int mIndex;

    private DiaoXiangQuality mData; 

    void Awake()
    {
        mName = this.transform.FindChild("Name").GetComponent<UILabel>();
        mSelect = this.transform.FindChild("Select").GetComponent<UISprite>();
        UIEventListener.Get(this.gameObject).onClick = OnClickSelect;
        
    }

    public void UnSelect()
    {
        mSelect.gameObject.SetActive(false);
    }

    void OnClickSelect(GameObject obj)
    {
        // Clicking the tier that is already selected returns early, so the flags are not raised
        // again.
        if (DiaoXiangUIData.Instance().mCurSinglePanelListItem == mIndex)
            return;

        // A locked tier only shows a red popup, e.g. an unlock level of 30 gives "30" followed by
        // the TextIndex suffix.
        if (mData.mOpenLevel > HeroData.s_heroData.m_Level)
        {
            PopMsgData.Instance().ShowPopMsg(mData.mOpenLevel + TextIndex.PLAY_BUILDING_OPEN, new Vector3(0f, -0.5f, 0f), Color.red);
            return;
        }


        if (DiaoXiangUIData.Instance().mCurSelectQuility != null)
        {
            DiaoXiangUIData.Instance().mCurSelectQuility.UnSelect();
        }
        mSelect.gameObject.SetActive(true);
        DiaoXiangUIData.Instance().mCurSinglePanelListItem = mIndex;
        DiaoXiangUIData.Instance().mCurSelectQuility = this;
        DiaoXiangUIData.Instance().SetFlag(16, 0);
        DiaoXiangUIData.Instance().SetFlag(128, 0);        
    }

    public void Init(int index)
    {
        if (DiaoXiangUIData.Instance().mQuilityList == null)
        {
            DiaoXiangUIData.Instance().mQuilityList = new List<DiaoXiangQuilityItem>();
        }


        DiaoXiangQuality Data = DiaoXiangDataManager.Instance().GetDiaoXiangQuality(index);

        mData = Data;

        if (Data.mOpenLevel <= HeroData.s_heroData.m_Level)
        {
            // Counts the selected statue's unlocked entries with this quality, e.g. two of them
            // give "Name(2)", and zero gives just the name.
            int count = DiaoXiangUIData.Instance().GetHaveCount(Data.mQuality);
            if (count > 0)
            {
                mName.text = Data.mName + "(" + count + ")";
            }
            else
            {
                mName.text = Data.mName;
            }
        }
        else
        {
            mName.text = Data.mOpenLevel + TextIndex.PLAY_BUILDING_OPEN;
        }

        mIndex = index;
        if (DiaoXiangUIData.Instance().mCurSinglePanelListItem == index)
        {
            mSelect.gameObject.SetActive(true);
            DiaoXiangUIData.Instance().mCurSelectQuility = this;
        }
        else
        {
            mSelect.gameObject.SetActive(false);
        }

        DiaoXiangUIData.Instance().mQuilityList.Add(this);
    }
}
