/*
 * One venue entry on a list page. Init shows the venue's name and id, and for each statue mark
 * shows Have when DiaoXiangUIData owns that statue id and NotHave otherwise, hiding both sprites
 * for marks past the venue's statues. A click stores the venue as the selection and sets flag 1,
 * which makes DiaoXiangPanelManager open the venue panel.
 */
using UnityEngine;

public class DiaoXiangGuan : MonoBehaviour
{
    private DiaoXiangGuanData mData;

    private UISprite[] mJiHuo = new UISprite[5];
    private UISprite[] mNoJiHuo = new UISprite[5];
    private UILabel mName;
    private UILabel mID;

    void Awake()
    {
        mName = transform.FindChild("Name").GetComponent<UILabel>();
        mID = transform.FindChild("ID").GetComponent<UILabel>();
        for (int i = 0; i < mJiHuo.Length; i++)
        {
            // Marks are the children Item0 to Item4, each with a Have and a NotHave sprite.
            mJiHuo[i] = transform.FindChild("Item" + i.ToString() + "/Have").GetComponent<UISprite>();
            mNoJiHuo[i] = transform.FindChild("Item" + i.ToString() + "/NotHave").GetComponent<UISprite>();
        }
        UIEventListener.Get(gameObject).onClick = OnClickDiaoXiangGuan;
    }

    void OnClickDiaoXiangGuan(GameObject obj) 
    {
        DiaoXiangUIData.Instance().mCurSelectGuanData = mData;
        DiaoXiangUIData.Instance().SetFlag(1, 0);
    }

    public void Init(DiaoXiangGuanData data)
    {
        mData = data;
        mName.text = data.mVenueName;
        mID.text = data.mVenueID.ToString();
        // Expects at most five statues per venue, one per mark.
        for(int i = 0;i < data.mDiaoXiangs.Length;i++)
        {
            if (DiaoXiangUIData.Instance().StatuesIncludeID(data.mDiaoXiangs[i].mStatueId))
            {
                mJiHuo[i].gameObject.SetActive(true);
                mNoJiHuo[i].gameObject.SetActive(false);
            }
            else
            {
                mJiHuo[i].gameObject.SetActive(false);
                mNoJiHuo[i].gameObject.SetActive(true);
            }
        }

        if (data.mDiaoXiangs.Length < mJiHuo.Length)
        {
            for (int i = data.mDiaoXiangs.Length; i < mJiHuo.Length; i++)
            {
                mJiHuo[i].gameObject.SetActive(false);
                mNoJiHuo[i].gameObject.SetActive(false);
            }
        }
    }
}
