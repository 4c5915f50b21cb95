/*
 * Renders one quality and title combination for the statue selected in DiaoXiangUIData and lets
 * the player buy or equip it. Init picks one of three states from the statue's server entry: the
 * combination is in use, it is unlocked but not in use, or it is locked and shows its cost with a
 * buy button. The buttons only send requests 1032 and 1033 with the statue id, quality and title.
 * The reply handlers in DiaoXiangUIData then update the server list and raise flag 16. Awake must
 * run before Init, which uses the cached child references.
 */
using System.Collections.Generic;
using UnityEngine;
using statue;

public class DiaoXiangSingleItem : MonoBehaviour
{
    private UILabel mName;
    private UILabel[] mAddValue;
    private UISprite mIcon;
    private UILabel mConmuse;
    
    private GameObject mButtonUse;
    private GameObject mButtonBuy;
    private GameObject mUseing;

    private DiaoXiangData mData;

    private GameObject mJiHuoTip;


    void Awake()
    {
        mJiHuoTip = this.transform.FindChild("JiHuo").gameObject;
        mJiHuoTip.gameObject.SetActive(false);
       
        mName = this.transform.FindChild("Name").GetComponent<UILabel>();
        // Three bonus labels, found as AddValue/1 to AddValue/3, one per property pair.
        mAddValue = new UILabel[3];
        for(int i=0;i<mAddValue.Length;i++)
        {
            mAddValue[i] = this.transform.FindChild("AddValue/"+(i+1)).gameObject.GetComponent<UILabel>();
        }
        mIcon = this.transform.FindChild("ConmuseType").GetComponent<UISprite>();
        mConmuse = this.transform.FindChild("Conmuse").GetComponent<UILabel>();
        mButtonUse = this.transform.FindChild("ButtonUseing").gameObject;
        mButtonBuy = this.transform.FindChild("ButtonGet").gameObject;
        mUseing = this.transform.FindChild("LabelUsing").gameObject;

        UIEventListener.Get(mButtonUse).onClick = OnClickUse;
        UIEventListener.Get(mButtonBuy).onClick = OnClickBuy;
    }

    void OnClickUse(GameObject obj)
    {
        MessageSendManager.Instance().Send1033Proto(DiaoXiangUIData.Instance().mCurSelectDiaoXiang.mStatueId,mData.mQuality,mData.mTitleType);
    }

    void OnClickBuy(GameObject obj)
    {
        MessageSendManager.Instance().Send1032Proto(DiaoXiangUIData.Instance().mCurSelectDiaoXiang.mStatueId,mData.mQuality,mData.mTitleType);
    }

    public void Init(DiaoXiangData data)
    {
        mData = data;

        DiaoXiang diaoxiang = DiaoXiangUIData.Instance().mCurSelectDiaoXiang;
        // item can be null when the statue has no server entry; StatuesIncludeItem then returns
        // false, so item is only dereferenced in the owned branch.
        StatueItem item = DiaoXiangUIData.Instance().GetStatuesItemByID(diaoxiang.mStatueId);

        if (DiaoXiangUIData.Instance().StatuesIncludeItem(diaoxiang.mStatueId, data.mQuality, data.mTitleType))
        {
            if (data.mQuality == item.curQuality && data.mTitleType == item.curTitle)
            {
                mButtonUse.SetActive(false);
                mButtonBuy.SetActive(false);
                mUseing.SetActive(true);
                //设置激活状态
            }
            else
            {
                mButtonUse.SetActive(true);
                mButtonBuy.SetActive(false);
                mUseing.SetActive(false);
                //设置解锁状态
            }
            mIcon.gameObject.SetActive(false);
            mConmuse.gameObject.SetActive(false);
        }
        else
        {
            // The cost icon's sprite name comes from the consume type, e.g. type 2 gives
            // "money_2".
            mIcon.spriteName = "money_" + data.mConsumeAttrType;
            mConmuse.text = data.mConsumeAttrValue + "";

            if (data.mRelyHero)
            {
                List<LevelSelectData> list = LevelSelectDataManager.m_LevelSelectData;
                bool isActive = false;
                // A hero-bound entry counts as available only when its hero id appears in
                // LevelSelectDataManager's list; otherwise the buy button turns grey and the JiHuo
                // tip shows.
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].m_ID == diaoxiang.mHeroId)
                    {
                        isActive = true;
                        break;
                    }
                }
                if (!isActive)
                {
                    mButtonBuy.GetComponent<UISprite>().spriteName = "button_hui";
                    mJiHuoTip.gameObject.SetActive(true);
                }
                else
                {
                    mButtonBuy.GetComponent<UISprite>().spriteName = "Campaign_Fight_Bg";
                    mJiHuoTip.gameObject.SetActive(false);
                }                
            }
            else
            {                
                mButtonBuy.GetComponent<UISprite>().spriteName = "Campaign_Fight_Bg";
            }

            

            mIcon.gameObject.SetActive(true);
            mConmuse.gameObject.SetActive(true);
            mButtonUse.SetActive(false);
            mButtonBuy.SetActive(true);
            mUseing.SetActive(false);
        }

        for (int i = 0; i < mAddValue.Length; i++)
        {
            // mAddValue is a flat list of property id and amount pairs, so label i reads entries
            // 2i and 2i+1, e.g. label 1 reads entries 2 and 3; at least six entries are needed.
            // The colour tag wraps only the property name.
            mAddValue[i].text = "[35c0fe]"+UtilTools.GetProName(data.mAddValue[i * 2],false)+"[-] " + data.mAddValue[i * 2 + 1];
        }

        mName.text = UtilTools.GetDiaoXiangTitle(data.mTitleType);                
    }
}
