/*
 * Shows one hero that belongs to another member: name with quality bonus, icon, level and
 * experience bar, with actor data looked up by heroTid. A click records this card as the selected
 * hero and sends request 1904 with the selected member's role ID and this hero's ID. Refresh
 * redraws the level and bar from a C1904 response message.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class OtherHeroSpeedMainItem : MonoBehaviour
{
    private UILabel mName;
    private UISprite mIcon;
    private UISprite mIconBG;
    private UILabel mBarValue;
    /// <summary>
    /// Bar width at 100 percent; Init and Refresh scale experience into it with the same truncating
    /// integer math.
    /// </summary>
    private int mBarLength = 0x7d;
    private UISprite mBar;
    private UILabel mLevel;
    public herotrain.HeroTrainHeroItem mData;

    private void Awake()
    {
        this.mName = base.transform.FindChild("Name").GetComponent<UILabel>();
        this.mBarValue = base.transform.FindChild("Bar/BarValue").GetComponent<UILabel>();
        this.mBar = base.transform.FindChild("Bar/bar").GetComponent<UISprite>();
        this.mIcon = base.transform.FindChild("Icon").GetComponent<UISprite>();
        this.mIconBG = base.transform.FindChild("IconBg").GetComponent<UISprite>();
        this.mLevel = base.transform.FindChild("Level").GetComponent<UILabel>();
        base.transform.FindChild("ButtonBG").gameObject.AddComponent<UIEventListener>().onClick = new UIEventListener.VoidDelegate(this.OnClickSpeed);
    }

    public void Init(herotrain.HeroTrainHeroItem data)
    {
        this.mData = data;
        ActorData actorData = ActorDataManager.Instance().GetActorData(data.heroTid);
        int qualityValue = UtilTools.GetQualityValue(data.quality);
        this.mName.text = actorData.m_Name + "   " + ((qualityValue <= 0) ? string.Empty : ("+" + qualityValue));
        this.mName.color = UtilTools.GetQualityColor(data.quality);
        this.mIcon.spriteName = actorData.m_ResID + string.Empty;
        this.mIconBG.spriteName = UtilTools.GetHeadBGByQulity(data.quality);
        int maxExp = ActorDataManager.Instance().GetMaxExp(data.heroLevel, actorData.m_ExpType);
        this.mBarValue.text = string.Empty + data.curExp + "/" + maxExp;
        this.mLevel.text = string.Empty + data.heroLevel;
        if (data.curExp == 0)
        {
            this.mBar.gameObject.SetActive(false);
        }
        else
        {
            this.mBar.gameObject.SetActive(true);
        }
        this.mBar.width = ((data.curExp * 100) / maxExp) * this.mBarLength / 100;
        // This runs after the counter text is set, so "M a x" replaces the count when experience
        // is at the maximum.
        if (data.curExp == maxExp)
        {
            this.mBarValue.text = "M a x";
        }
    }

    /// <summary>
    /// Needs SociatyHeroTrainUIData.mSelectOtherItem, set when a member is clicked in
    /// OtherHeroItem, to supply the role ID.
    /// </summary>
    private void OnClickSpeed(GameObject obj)
    {
        SociatyHeroTrainUIData.Instance().mSelectOtherHeroItem = this;
        MessageSendManager.Instance().SendProto1904(SociatyHeroTrainUIData.Instance().mSelectOtherItem.mData.roleId, this.mData.heroId);
    }

    /// <summary>
    /// Takes the hero type from the stored mData but the level and experience from the response;
    /// unlike Init it never shows "M a x", and mData keeps its old level and experience.
    /// </summary>
    public void Refresh(herotrain.C1904_HeroTrainHelpRespMessage data)
    {
        ActorData actorData = ActorDataManager.Instance().GetActorData(this.mData.heroTid);
        int maxExp = ActorDataManager.Instance().GetMaxExp(data.heroLevel, actorData.m_ExpType);
        this.mBarValue.text = string.Empty + data.heroCurExp + "/" + maxExp;
        if (data.heroCurExp == 0)
        {
            this.mBar.gameObject.SetActive(false);
        }
        else
        {
            this.mBar.gameObject.SetActive(true);
        }
        this.mBar.width = ((data.heroCurExp * 100) / maxExp) * this.mBarLength / 100;
        this.mLevel.text = data.heroLevel + string.Empty;
    }
}
