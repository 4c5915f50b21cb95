/*
 * Arena help panel that shows the player's rank, a help text and reward rows. Init reads the named
 * children and builds UI_awards, mapping each reward container's child name to an array of slot
 * references. Awake calls UIInit and then fills the help text from help config entry 2. OnEnable
 * fills the current and next rank rewards each time the panel is shown, and Start fills the rows
 * for ranks 1 to 10 once. The close button plays a fade and scale tween, and when the fade
 * finishes the panel is hidden.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HelpJJCUI : BaseUI
{
    private UILabel lb_RankNum;
    private UILabel lb_JJCContent;
    private UIScrollView sv_JJCScrollView;
    private GameObject go_CloseButton;
    private GameObject go_RankReward;
    private GameObject go_Fore10;
    private Dictionary<string, RankAward[]> UI_awards;
    private TweenScale mOpenTweenScale;
    private TweenScale mCloseTweenScale;
    private TweenAlpha mCloseTweenAlp;

    /// <summary>
    /// The number of slots per reward row. Every row array has this size, and the fill loops hide
    /// slots from the first unused one up to it.
    /// </summary>
    private Int32 rewardLength = 6;

    /// <summary>
    /// References to the objects of one reward slot. lb_num, sp_level and go_part are null when the
    /// slot has no matching child.
    /// </summary>
    struct RankAward
    {
        public UILabel lb_num;
        public UISprite sp_item;
        public UISprite sp_level;
        public GameObject go_part;
        public GameObject go_item;
    }

    void Awake()
    {
        UIInit("UIGameObject");
        help_config_help data = help_configManager.GetSingleton().GetData(2);

        if (data != null)
        {
            lb_JJCContent.text = data.description.Trim();
        }
    }

    void OnEnable()
    {
        // Both the rank and the reward lookups use ArenaUIData.s_MyRank as it stands when the
        // panel is enabled.
        lb_RankNum.text = ArenaUIData.s_MyRank.ToString();
        AwardItem[] ItemS;
        // The return value fills the NextAward row and the out value fills the CurrentAward row. A
        // null array hides every slot in its row.
        AwardItem[] ItemN = Rank_AwardManager.Instance().GetAward(ArenaUIData.s_MyRank, out ItemS);
        
        RankAward[] Cur = UI_awards["CurrentAward"];
        if (ItemS == null)
        {
            for (int i = 0; i < Cur.Length; i++)
            {
                Cur[i].go_item.SetActive(false);
            }
        }
        else
        {
            // Each reward array is read as entries 0 to 2 for goods and 3 to 5 for currency types.
            // Currencies fill slots first and skip negative amounts; goods follow and skip ids
            // with no goods entry. For example, two currencies and one valid goods item fill slots
            // 0 to 2 and hide slots 3 to 5.
            Int32 reward_index = 0;
            for (Int32 i = 0; i < 3; i++)
            {
                if (ItemS[3 + i].num < 0)
                {
                    continue;
                }

                Cur[reward_index].go_item.SetActive(true);
                Cur[reward_index].sp_item.spriteName = UtilTools.GetPriceIcon1ByType(ItemS[3 + i].id);
                Cur[reward_index].lb_num.text = ItemS[3 + i].num.ToString();
                Cur[reward_index].sp_level.spriteName = string.Empty;
                Cur[reward_index].go_part.SetActive(false);
                reward_index++;
            }

            for (Int32 i = 0; i < 3; i++)
            {
                goods_base goods = DataManager.Instance().GetGoodsFromID(ItemS[i].id);
                if (goods == null)
                {
                    continue;
                }

                Cur[reward_index].go_item.SetActive(true);
                // Goods counts get an X prefix while currency counts are shown bare. The part
                // marker is shown only for soul-type goods.
                Cur[reward_index].lb_num.text = "X" + ItemS[i].num;
                Cur[reward_index].sp_item.spriteName = goods.imageId.ToString();
                Cur[reward_index].sp_level.spriteName = UtilTools.GetItemBGByQulity(goods.qualityType, false);
                Cur[reward_index].go_part.SetActive(goods.goodsType == goods_type.goods_type_soul);
                reward_index++;
            }
            // Hides the leftover slots so that a row reused from an earlier enable keeps no stale
            // rewards.
            for (;reward_index < rewardLength; reward_index++)
            {
                Cur[reward_index].go_item.SetActive(false);
            }
        }

        // The next-tier row is filled by the same rules as the current row.
        RankAward[] Next = UI_awards["NextAward"];
        if (ItemN == null)
        {
            for (int i = 0; i < Next.Length; i++)
            {
                Next[i].go_item.SetActive(false);
            }
        }
        else
        {
            Int32 reward_index = 0;
            for (Int32 i = 0; i < 3; i++)
            {
                if (ItemN[3 + i].num < 0)
                {
                    continue;
                }

                Next[reward_index].go_item.SetActive(true);
                Next[reward_index].sp_item.spriteName = UtilTools.GetPriceIcon1ByType(ItemN[3 + i].id);
                Next[reward_index].lb_num.text = ItemN[3 + i].num.ToString();
                Next[reward_index].sp_level.spriteName = string.Empty;
                Next[reward_index].go_part.SetActive(false);
                reward_index++;
            }

            for (Int32 i = 0; i < 3; i++)
            {
                goods_base goods = DataManager.Instance().GetGoodsFromID(ItemN[i].id);
                if (goods == null)
                {
                    continue;
                }

                Next[reward_index].go_item.SetActive(true);
                Next[reward_index].lb_num.text = "X" + ItemN[i].num;
                Next[reward_index].sp_item.spriteName = goods.imageId.ToString();
                Next[reward_index].sp_level.spriteName = UtilTools.GetItemBGByQulity(goods.qualityType, false);
                Next[reward_index].go_part.SetActive(goods.goodsType == goods_type.goods_type_soul);
                reward_index++;
            }
            for (; reward_index < rewardLength; reward_index++)
            {
                Next[reward_index].go_item.SetActive(false);
            }
        }

        // On every enable the scroll view returns to its start and the open tween replays.
        sv_JJCScrollView.ResetPosition();
        OnOpenActivity();
    }

    void Start()
    {
        // Runs once. It reads the first ten entries of the award table and expects Init to have
        // built rows named 1 to 10.
        Rank_Award[] beginRankAward = Rank_AwardManager.Instance().Award;
        for (Int32 i = 0; i < 10; i++)
        {
            // The row key is the rank as a string; for example, i = 0 reads the row named 1.
            string rank_index = (i + 1).ToString();
            AwardItem[] ItemS = beginRankAward[i].rewards;
            RankAward[] Cur = UI_awards[rank_index];
            Int32 reward_index = 0;
            for (Int32 j = 0; j < 3; j++)
            {
                if (ItemS[3 + j].num < 0)
                {
                    continue;
                }

                Cur[reward_index].go_item.SetActive(true);
                Cur[reward_index].sp_item.spriteName = UtilTools.GetPriceIcon1ByType(ItemS[3 + j].id);
                Cur[reward_index].lb_num.text = ItemS[3 + j].num.ToString();
                Cur[reward_index].sp_level.spriteName = string.Empty;
                Cur[reward_index].go_part.SetActive(false);
                reward_index++;
            }

            for (Int32 j = 0; j < 3; j++)
            {
                goods_base goods = DataManager.Instance().GetGoodsFromID(ItemS[j].id);
                if (goods == null)
                {
                    continue;
                }

                Cur[reward_index].go_item.SetActive(true);
                Cur[reward_index].lb_num.text = "X" + ItemS[j].num;
                Cur[reward_index].sp_item.spriteName = goods.imageId.ToString();
                Cur[reward_index].sp_level.spriteName = UtilTools.GetItemBGByQulity(goods.qualityType, false);
                Cur[reward_index].go_part.SetActive(goods.goodsType == goods_type.goods_type_soul);
                reward_index++;
            }
            for (; reward_index < rewardLength; reward_index++)
            {
                Cur[reward_index].go_item.SetActive(false);
            }
        }
    }
    /// <summary>
    /// With a close alpha tween present, closing waits for it, because the finished callback added
    /// in InitActivity hides the panel. Without one, the panel hides at once.
    /// </summary>
    void OnClickCloseBtn(GameObject go)
    {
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
    #region 活动界面操作

    /// <summary>
    /// Stops and rewinds the close tweens so a panel reopened after closing starts from their first
    /// frame, then replays the open scale.
    /// </summary>
    void OnOpenActivity()
    {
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

    void CloseActivityUI()
    {
        // Deactivating the panel means OnEnable runs again the next time it is shown, which
        // refills the rewards.
        this.gameObject.SetActive(false);
		AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void InitActivity()
    {
        // The first TweenScale is used for opening and the second, if present, for closing, so
        // their order on the object decides which is which.
        TweenScale[] tween = base.gameObject.GetComponents<TweenScale>();
        if (tween != null && tween.Length > 0)
        {
            mOpenTweenScale = tween[0];
            if (tween.Length > 1)
            {
                mCloseTweenScale = tween[1];
                mCloseTweenScale.enabled = false;
            }
        }
        mCloseTweenAlp = base.gameObject.GetComponent<TweenAlpha>();
        mCloseTweenAlp.AddOnFinished(CloseActivityUI);
        mCloseTweenAlp.enabled = false;
    }
    #endregion

    /// <summary>
    /// Reads the named children, then builds one slot array per reward row. Each row's children,
    /// except one named Label, fill the slots in child order.
    /// </summary>
    public override void Init()
    {
        lb_RankNum = GetProperty<UILabel>("RankNum");
        lb_JJCContent = GetProperty<UILabel>("JJCContent");
        sv_JJCScrollView = GetProperty<UIScrollView>("JJCScrollView");
        go_CloseButton = GetProperty("CloseButton");
        go_RankReward = GetProperty("RankReward");
        go_Fore10 = GetProperty("Fore10");
       
        UI_awards = new Dictionary<string, RankAward[]>();

        Transform tran = go_RankReward.transform;
        foreach (Transform t in tran)
        {
            // A child named Fore10 is skipped here; the children of go_Fore10 are read in the next
            // loop.
            if (t.name.Equals("Fore10")) continue;
            RankAward[] awards = new RankAward[rewardLength];
            Int32 i = 0;
            // The array holds rewardLength entries, so a row can have at most that many slot
            // children.
            foreach (Transform t2 in t)
            {
                if (t2.name.Equals("Label")) continue;
                awards[i] = new RankAward();
                awards[i].go_item = t2.gameObject;
                Transform x = t2.FindChild("Num");
                awards[i].lb_num = (x != null) ? x.GetComponent<UILabel>() : null;
                awards[i].sp_item = t2.GetComponent<UISprite>();
                x = t2.FindChild("LevelSprite");
                awards[i].sp_level = (x != null) ? x.GetComponent<UISprite>() : null;
                x = t2.FindChild("PartSprite");
                awards[i].go_part = (x != null) ? x.gameObject : null;
                ++i;
            }
            // Rows are keyed by child name, for example the CurrentAward and NextAward rows that
            // OnEnable reads. Dictionary.Add throws on a duplicate name.
            UI_awards.Add(t.name, awards);
        }

        tran = go_Fore10.transform;
        foreach (Transform t in tran)
        {
            // ForeAwardsDes is skipped here. The remaining children become rows keyed by name, and
            // Start expects those names to be 1 to 10.
            if (t.name.Equals("ForeAwardsDes")) continue;
            RankAward[] awards = new RankAward[rewardLength];
            int i = 0;
            foreach (Transform t2 in t)
            {
                if (t2.name.Equals("Label")) continue;
                awards[i] = new RankAward();
                awards[i].go_item = t2.gameObject;
                Transform x = t2.FindChild("Num");
                awards[i].lb_num = (x != null) ? x.GetComponent<UILabel>() : null;
                awards[i].sp_item = t2.GetComponent<UISprite>();
                x = t2.FindChild("LevelSprite");
                awards[i].sp_level = (x != null) ? x.GetComponent<UISprite>() : null;
                x = t2.FindChild("PartSprite");
                awards[i].go_part = (x != null) ? x.gameObject : null;
                ++i;
            }
            UI_awards.Add(t.name, awards);
        }
        {
            // Close clicks go to OnClickCloseBtn. InitActivity then caches the tweens that
            // OnOpenActivity and OnClickCloseBtn check.
            UIEventListener _listener_CloseBtn = UIEventListener.Get(go_CloseButton);
            _listener_CloseBtn.onClick = this.OnClickCloseBtn;
            InitActivity();
        }
    }
}
