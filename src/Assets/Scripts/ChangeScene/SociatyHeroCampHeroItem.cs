/*
 * A selectable hero cell in the picker of the player's own heroes. Init shows one LevelSelectData
 * with a reward worked out from the hero's fight value. A click on ButtonBG makes this cell the
 * single current selection, kept in the shared SociatyHeroCampUIData.mCurSelect, and unselects the
 * cell held there before. SociatyHeroCampUI later reads mData from that selection to send the
 * chosen hero.
 */
using UnityEngine;

public class SociatyHeroCampHeroItem : MonoBehaviour {

    UILabel mMoney;
    UISprite mType;
    UISprite mIconBg;
    UISprite mIcon;
    UILabel mLevel;
    UILabel mName;
    GameObject mSelect;
    GameObject[] mStars; 

    /// <summary>
    /// SociatyHeroCampUI.HandleMessage reads m_CaseID from this field on the selected cell.
    /// </summary>
    public LevelSelectData mData;
	// Use this for initialization
	void Awake () 
    {
        mMoney = transform.FindChild("Money").GetComponent<UILabel>();
        mLevel = transform.FindChild("Level").GetComponent<UILabel>();
        mType = transform.FindChild("Type").GetComponent<UISprite>();
        mIconBg = transform.FindChild("IconBg").GetComponent<UISprite>();
        mIcon = transform.FindChild("Icon").GetComponent<UISprite>();
        mSelect = transform.FindChild("Select").gameObject;
        mName = transform.FindChild("RoleName").GetComponent<UILabel>();
        mStars = new GameObject[7];
        GameObject star = transform.FindChild("Start").gameObject;
        for (int i = 0; i < mStars.Length; i++)
        {
            mStars[i] = star.transform.FindChild((i + 1) + "").gameObject;
        }
        // The click handler sits on the child "ButtonBG", not on the cell root.
        gameObject.transform.FindChild("ButtonBG").gameObject.AddComponent<UIEventListener>().onClick = OnClickSelect;
	}
    public void UnSelect()
    {
        mSelect.gameObject.SetActive(false);
    }
    void OnClickSelect(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        var list = SociatyHeroCampUIData.Instance().mDispatchHeroList;
        // Capacity is the camp's member number plus the VIP level's extra mercenary slots. The
        // same sum appears in SelfUsingHeroCampManager and SociatyHeroCampUI.
        int count = SociatyDataManager.Instance().mHeroCampConfig.mMemberNum + DataManager.s_vip_config[RechargeUIData.Instance().vipLevel].addMercenaryNum;
        // Once the dispatch list holds exactly the capacity, clicks neither select nor unselect
        // anything.
        if (list.Count == count)
            return;
        if (SociatyHeroCampUIData.Instance().mCurSelect == null)
        {
            SociatyHeroCampUIData.Instance().mCurSelect = this;
            mSelect.gameObject.SetActive(true);
        }
        else
        {
            // If the stored cell is this same cell, it is unselected and then selected again in
            // the next lines.
            SociatyHeroCampUIData.Instance().mCurSelect.UnSelect();
            SociatyHeroCampUIData.Instance().mCurSelect = this;
            mSelect.gameObject.SetActive(true);
        }
    }
    public void Init(LevelSelectData data)
    {
        // Cells are reused as the list scrolls, so the highlight is cleared on every Init.
        mSelect.gameObject.SetActive(false);
        gameObject.SetActive(true);
        mData = data;
        float fight = ActorInfo.GetLdataFight(data,false);
        // The reward is fight times mCommonReward divided by 10000, then cut to an int. For
        // example, fight 50000 with mCommonReward 300 gives 1500.
        mMoney.text = UtilTools.MemberAddComma((int)(fight * (SociatyDataManager.Instance().mHeroCampConfig.mCommonReward / 10000.0f)),3);
        mLevel.text = "" + data.GetLevel();
        mIcon.spriteName = data.m_Icon + "";
        mIconBg.spriteName = UtilTools.GetHeadBGByQulity(data.GetQulity());
        ActorData acData = ActorDataManager.Instance().GetActorData(data.m_ID);
        int value = UtilTools.GetQualityValue(data.GetQulity());
        // A "+value" suffix follows three spaces only when the quality value is positive.
        this.mName.text = acData.m_Name + "   " + (value>0?("+" + value):"");
        mName.color = UtilTools.GetQualityColor(data.GetQulity());
        for (int i = 0; i < mStars.Length; i++)
        {
            // Works like the star rule in SociatyAllHeroItem: the first GetStar() stars are
            // active.
            if (data.GetStar() - 1 >= i)
                mStars[i].gameObject.SetActive(true);
            else
                mStars[i].gameObject.SetActive(false);
        }
		switch( SociatyDataManager.Instance().mHeroCampConfig.mAttriType)
		{
		case 3:
			mType.spriteName = "money_3";
			break;
		case 4:
			mType.spriteName = "money_4";
			break;
		case 5:
			mType.spriteName = "money_5";
			break;
		}
    }
}
