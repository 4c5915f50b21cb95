/*
 * Fills one selectable hero card from a LevelSelectData record: the name with its quality bonus,
 * level, icon, frame, up to seven stars and an experience bar. Awake looks up the child widgets
 * once, so Init must run after Awake. Clicking the card makes it the single selected hero stored
 * in SociatyHeroTrainUIData and clears the highlight on the card that held that role before.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class HeroSelectItem : MonoBehaviour
{
    private UISprite mIcon;
    private UISprite mIconBg;
    private UILabel mName;
    private UILabel mLevel;
    private UILabel mValue;
    /// <summary>
    /// Pixel width of the experience bar at 100 percent; Init scales it down by the experience
    /// ratio.
    /// </summary>
    private int mBarLength = 0x7d;
    private UISprite mBar;
    private GameObject[] mStars;
    private UISprite mSelect;
    public LevelSelectData mData;

    private void Awake()
    {
        // Star objects are children of "Start" named "1" to "7", so index i maps to child i + 1.
        this.mStars = new GameObject[7];
        GameObject obj2 = base.transform.FindChild("Start").gameObject;
        for (int i = 0; i < this.mStars.Length; i++)
        {
            this.mStars[i] = obj2.transform.FindChild((i + 1) + string.Empty).gameObject;
        }
        this.mIcon = base.transform.FindChild("Icon").GetComponent<UISprite>();
        this.mIconBg = base.transform.FindChild("IconBg").GetComponent<UISprite>();
        this.mName = base.transform.FindChild("Name").GetComponent<UILabel>();
        this.mLevel = base.transform.FindChild("Level").GetComponent<UILabel>();
        this.mValue = base.transform.FindChild("Bar/BarValue").GetComponent<UILabel>();
        this.mBar = base.transform.FindChild("Bar/bar").GetComponent<UISprite>();
        this.mSelect = base.transform.FindChild("Select").GetComponent<UISprite>();
        base.transform.FindChild("ButtonBG").gameObject.AddComponent<UIEventListener>().onClick = new UIEventListener.VoidDelegate(this.OnClickSelect);
    }

    public void Init(LevelSelectData data)
    {
        this.mData = data;
        ActorData actorData = ActorDataManager.Instance().GetActorData(data.m_ID);
        int qualityValue = UtilTools.GetQualityValue(data.GetQulity());
        this.mName.text = actorData.m_Name + "   " + ((qualityValue <= 0) ? string.Empty : ("+" + qualityValue));
        this.mName.color = UtilTools.GetQualityColor(data.GetQulity());
        this.mLevel.text = string.Empty + data.GetLevel();
        this.mIcon.spriteName = data.m_Icon + string.Empty;
        for (int i = 0; i < this.mStars.Length; i++)
        {
            // A hero with three stars shows indexes 0, 1 and 2 and hides 3 to 6.
            if ((data.GetStar() - 1) >= i)
            {
                this.mStars[i].gameObject.SetActive(true);
            }
            else
            {
                this.mStars[i].gameObject.SetActive(false);
            }
        }
        this.mIconBg.spriteName = UtilTools.GetHeadBGByQulity(data.GetQulity());
        int maxExp = ActorDataManager.Instance().GetMaxExp(data.GetLevel(), actorData.m_ExpType);
        this.mValue.text = string.Empty + data.m_curExp + "/" + maxExp;
        if (data.m_curExp == 0)
        {
            this.mBar.gameObject.SetActive(false);
        }
        else
        {
            this.mBar.gameObject.SetActive(true);
        }
        // Integer math drops the fraction of the percent first: 37 of 120 experience gives 3700 /
        // 120 = 30 percent, then 30 * 125 / 100 = 37 pixels.
        this.mBar.width = ((data.m_curExp * 100) / maxExp) * this.mBarLength / 100;
        // A newly filled card always starts unselected, even when the card is reused.
        this.mSelect.gameObject.SetActive(false);
    }

    /// <summary>
    /// Only one card at a time holds the shared selection, so the old holder's highlight is turned
    /// off before this card takes its place.
    /// </summary>
    private void OnClickSelect(GameObject obj)
    {
        if (SociatyHeroTrainUIData.Instance().mSelectHeroItem != null)
        {
            SociatyHeroTrainUIData.Instance().mSelectHeroItem.UnSelect();
        }
        SociatyHeroTrainUIData.Instance().mSelectHeroItem = this;
        this.mSelect.gameObject.SetActive(true);
    }

    public void UnSelect()
    {
        this.mSelect.gameObject.SetActive(false);
    }
}
