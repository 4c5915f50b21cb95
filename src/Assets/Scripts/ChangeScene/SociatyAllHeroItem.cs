/*
 * A row in the guild-wide hero list. Awake caches the row's child labels and sprites, plus seven
 * star objects named "1" to "7" under "Start". Init then fills them from one
 * guild.MercenaryGuildItem, so Awake must run before Init.
 */
using UnityEngine;

public class SociatyAllHeroItem : MonoBehaviour {

    UILabel mName;
    UILabel mMoney;
    UISprite mType;
    UISprite mIconBg;
    UISprite mIcon;
    UILabel mLevel;
    GameObject[] mStars;
	// Use this for initialization
	void Awake () 
    {
        mName = transform.FindChild("RoleName").GetComponent<UILabel>();
        mMoney = transform.FindChild("Money").GetComponent<UILabel>();
        mLevel = transform.FindChild("Level").GetComponent<UILabel>();
        mType = transform.FindChild("Type").GetComponent<UISprite>();
        mIconBg = transform.FindChild("IconBg").GetComponent<UISprite>();
        mIcon = transform.FindChild("Icon").GetComponent<UISprite>();
        mStars = new GameObject[7];
        GameObject star = transform.FindChild("Start").gameObject;
        for (int i = 0; i < mStars.Length; i++)
        {
            mStars[i] = star.transform.FindChild((i + 1) + "").gameObject;
        }
	}
	
    public void Init(guild.MercenaryGuildItem data)
    {
        mName.text = data.roleName;
        mMoney.text = UtilTools.MemberAddComma(data.hireGameMoney, 3);
        mLevel.text = "" + data.level;
        for (int i = 0; i < mStars.Length; i++)
        {
            // The first data.star stars are shown and the rest are hidden. For example, star 3
            // turns on indices 0 to 2. A star of 0 or less hides all seven, and anything above 7
            // shows all seven.
            if (data.star - 1 >= i)
                mStars[i].gameObject.SetActive(true);
            else
                mStars[i].gameObject.SetActive(false);
        }
        ActorData actorData = ActorDataManager.Instance().GetActorData(data.heroTid);
        mIcon.spriteName = actorData.m_Icon.ToString();
        mIconBg.spriteName = UtilTools.GetHeadBGByQulity(data.quality);
		// Only attribute types 3, 4 and 5 set the currency sprite; any other value leaves the
		// sprite as it was.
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
        // The object is renamed to 999999 minus the hire cost, so a higher cost gives a smaller
        // number. For example, a cost of 1200 gives the name "998800".
        gameObject.name = (999999 - data.hireGameMoney) + "";
    }
}
