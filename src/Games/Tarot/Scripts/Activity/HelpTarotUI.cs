/*
 * Shows the tarot help panel: a title and description from help entry 18, then one row per tarot
 * award tier with its card count, card pictures and reward slots. Init builds an Item for each
 * child of the Awards node and caches its label, reward slots and card sprites. Start runs once,
 * after Awake and the first OnEnable, and fills those rows from TarotConfigManager's awards.
 * OnEnable replays the opening scale tween on every show. The close button either plays the
 * closing tweens, whose fade hides the panel when it ends, or hides the panel at once.
 */
using UnityEngine;


public class HelpTarotUI : BaseUI
{
    /// <summary>
    /// One award tier row, built in Init from a child of the Awards node: the label on the child
    /// itself, the sprites under its Cards child and the slots under its Awards child.
    /// </summary>
    struct Item
    {
        public UILabel lb_Num;
        public UISprite[] Cards;
        public AwardItem[] Awards;

        public void SetNiuTouNum(int num)
        {
            // Walks the cards from the last one backwards, so the final num cards get "Tarot1" and
            // the rest get "fan". With 5 cards and num 2, Cards[4] and Cards[3] show "Tarot1" and
            // Cards[2] to Cards[0] show "fan". A num of zero or less turns every card to "fan".
            for (int index = 0; index < Cards.Length; index++)
            {
                Cards[Cards.Length - 1 - index].spriteName = index >= num ? "fan" : "Tarot1";
            }
        }
    }

    struct AwardItem
    {
        public GameObject gobj;

        public UILabel lb_Num;
        public UISprite sp_Icon;
        public UISprite sp_Quality;

        /// <summary>
        /// A null good leaves the slot as it was, neither shown nor hidden.
        /// </summary>
        public void SetGood(goods_base good, int num)
        {
            if (good != null)
            {
                gobj.SetActive(true);

                lb_Num.text = num.ToString();
                sp_Icon.spriteName = good.imageId.ToString();
                sp_Quality.spriteName = UtilTools.GetItemBGByQulity(good.qualityType, good.goodsType);
                sp_Quality.gameObject.SetActive(true);
            }
        }

        public void SetAttr(int _type, int value)
        {
            // A type of zero or less means an empty attribute and hides the slot. A positive type
            // sets the value and icon and hides the quality frame, but does not change whether the
            // slot object is active.
            if (_type <= 0)
            {
                gobj.SetActive(false);
            }
            else
            {
                lb_Num.text = value.ToString();
                sp_Icon.spriteName = UtilTools.GetPriceIcon1ByType(_type);
                sp_Quality.gameObject.SetActive(false);
            }
        }
    }

    #region UI组件
    private UILabel lb_Title;                           // lb_Title
    private UILabel lb_Des;                             // lb_Des
    private UIScrollView sv_ScrollView;                 // sv_ScrollView
    private GameObject go_CloseButton;                  // GameObject
    private GameObject go_Awards;
    private GameObject go_Fore10;
    #endregion

    /// <summary>
    /// One entry per child of the Awards node, filled in Init; Start reads it, so Init has to run
    /// first.
    /// </summary>
    private Item[] m_Items = null;

    private TweenScale mOpenTweenScale;
    private TweenScale mCloseTweenScale;
    private TweenAlpha mCloseTweenAlp;

    private void Awake()
    {
        UIInit("UIGameObject");

        // The labels are assigned only in Init; if entry 18 is missing they keep their current
        // text.
        help_config_help config = help_configManager.GetSingleton().GetData(18);
        if (config != null)
        {
            lb_Title.text = config.title;
            lb_Des.text = config.description;
        }
    }

    void OnEnable()
    {
        OnOpenActivity();
    }

    void Start()
    {
        TarotAward[] awards = TarotConfigManager.Instance().GetAwards();
        // Fills only as many rows as both the config and the layout have, so extra tiers or extra
        // rows are left untouched.
        for (int index = 0; index < awards.Length && index < m_Items.Length; index++)
        {
            m_Items[index].lb_Num.text = TextIndex.TarotNum + awards[index].masterCardNum;
            m_Items[index].SetNiuTouNum(awards[index].masterCardNum);

            // skip is the next free reward slot and is shared by both loops, so attributes follow
            // the goods. If goods 0 and 1 resolve and good 2 does not, skip is 2 and attributes
            // fill slot 2 onward.
            int skip = 0;
            for (skip = 0; skip < awards[index].awardGoods.Length; skip++)
            {
                goods_base goodConfig = DataManager.Instance().GetGoodsFromID(awards[index].awardGoods[skip].id);
                // The first goods id that DataManager does not know ends the goods list, and its
                // slot goes to attributes.
                if (goodConfig == null)
                {
                    break;
                }

                m_Items[index].Awards[skip].SetGood(goodConfig, awards[index].awardGoods[skip].num);
            }

            for (int attrIndex = 0; attrIndex < awards[index].awardAttr.Length; attrIndex++)
            {
                if (skip >= m_Items[index].Awards.Length)
                {
                    break;
                }

                // An attribute with type zero or less still uses up a slot, which SetAttr then
                // hides.
                m_Items[index].Awards[skip++].SetAttr(awards[index].awardAttr[attrIndex].id, awards[index].awardAttr[attrIndex].num);
            }
        }
    }

    void OnClickCloseBtn(GameObject go)
    {
        // The fade's finish callback, added in InitActivity, calls CloseActivityUI once the
        // closing tweens end.
        if (mCloseTweenAlp != null)
        {
            mCloseTweenAlp.enabled = true;
            mCloseTweenAlp.ResetToBeginning();
            mCloseTweenScale.enabled = true;
            mCloseTweenScale.ResetToBeginning();
        }
        else
        {
            CloseActivityUI();
        }
    }

    // 开启活动时的动作
    private void OnOpenActivity()
    {
        // Rewinds and disables the closing tweens so they do not run while shown, then restarts
        // the opening scale.
        if (mCloseTweenAlp != null)
        {
            mCloseTweenAlp.ResetToBeginning();
            mCloseTweenAlp.enabled = false;
            mCloseTweenScale.ResetToBeginning();
            mCloseTweenScale.enabled = false;
        }
        if (mOpenTweenScale != null)
        {
            mOpenTweenScale.enabled = true;
            mOpenTweenScale.ResetToBeginning();
        }
    }

    // 关闭活动界面
    private void CloseActivityUI()
    {
        gameObject.SetActive(false);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    // 初始化活动参数
    private void InitActivity()
    {
        // Component order matters: the first TweenScale becomes the opening tween and the second,
        // if any, the closing one.
        TweenScale[] ts = gameObject.GetComponents<TweenScale>();
        if (ts != null && ts.Length > 0)
        {
            mOpenTweenScale = ts[0];
            if (ts.Length > 1)
            {
                mCloseTweenScale = ts[1];
                mCloseTweenScale.enabled = false;
            }
        }
        // Expects a TweenAlpha here; it stays off until the close button enables it.
        mCloseTweenAlp = gameObject.GetComponent<TweenAlpha>();
        mCloseTweenAlp.AddOnFinished(CloseActivityUI);
        mCloseTweenAlp.enabled = false;
    }

    public override void Init()
    {
        lb_Title = GetProperty<UILabel>("Title");
        lb_Des = GetProperty<UILabel>("Des");
        go_Awards = GetProperty("Awards");
        go_CloseButton = GetProperty("CloseButton");
        sv_ScrollView = GetProperty<UIScrollView>("ScrollView");

        UIEventListener.Get(go_CloseButton).onClick = OnClickCloseBtn;

        // Rows keep child order, which is the order Start matches against config tiers.
        int tabCount = go_Awards.transform.childCount;
        m_Items = new Item[tabCount];
        for (int index = 0; index < tabCount; index++)
        {
            Transform itemTran = go_Awards.transform.GetChild(index);
            if (itemTran == null)
            {
                continue;
            }

            m_Items[index].lb_Num = itemTran.GetComponent<UILabel>();

            Transform awards = itemTran.FindChild("Awards");
            // Each slot carries its icon sprite on itself and needs children named Num and
            // Quality.
            m_Items[index].Awards = new AwardItem[awards.childCount];
            int awardIndex = 0;
            for (awardIndex = 0; awardIndex < m_Items[index].Awards.Length; awardIndex++)
            {
                Transform awardTran = awards.GetChild(awardIndex);
                if (awardTran == null)
                {
                    continue;
                }

                m_Items[index].Awards[awardIndex].gobj = awardTran.gameObject;
                m_Items[index].Awards[awardIndex].lb_Num = UtilTools.GetComponentInChildren<UILabel>(awardTran, "Num");
                m_Items[index].Awards[awardIndex].sp_Icon = awardTran.GetComponent<UISprite>();
                m_Items[index].Awards[awardIndex].sp_Quality = UtilTools.GetComponentInChildren<UISprite>(awardTran, "Quality");
            }

            Transform cards = itemTran.FindChild("Cards");
            m_Items[index].Cards = new UISprite[cards.childCount];
            for (int cardIndex = 0; cardIndex < m_Items[index].Cards.Length; cardIndex++)
            {
                m_Items[index].Cards[cardIndex] = cards.GetChild(cardIndex).GetComponent<UISprite>();
            }
        }

        // Until this runs, OnEnable skips animation and the close button hides the panel at once.
        InitActivity();

    }
}
