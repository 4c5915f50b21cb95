/*
 * Help panel for the union raid: a rule text from help entry 16 plus rows of rank rewards for the
 * boss whose State is 1. Awake finds children by path and caches parallel lists of icon, frame and
 * count widgets for each row under Fore10. OnEnable reads UnionRaidUIData each time the panel is
 * shown and fills or hides those rows. When the closing fade ends, CloseActivityUI hides the panel
 * and rewinds the tweens for the next opening.
 */
using System.Collections.Generic;
using UnityEngine;

public class HelpUnionRaid : MonoBehaviour
{
    private UILabel m_Desc;
    private UILabel m_CurRaid;//当前关卡奖励
    private UIScrollView m_ScrollView;
    private GameObject m_Close;

    private TweenScale mOpenTweenScale;
    private TweenScale mCloseTweenScale;
    private TweenAlpha mCloseTweenAlp;

    /// <summary>
    /// These four lists share one index: entry i of each belongs to the i-th child of Fore10.
    /// </summary>
    private List<Transform> m_Rank = new List<Transform>();
    private List<List<UISprite>> m_Icons = new List<List<UISprite>>();
    private List<List<UISprite>> m_Qualitys = new List<List<UISprite>>();
    private List<List<UILabel>> m_Counts = new List<List<UILabel>>();

    void Awake()
    {
        m_Desc = transform.FindChild("ScrollView/Rule/Content").GetComponent<UILabel>();
        m_CurRaid = transform.FindChild("ScrollView/RankReward/ForeAwardsDes/Des").GetComponent<UILabel>();
        m_ScrollView = transform.FindChild("ScrollView").GetComponent<UIScrollView>();
        m_Close = transform.FindChild("CloseButton").gameObject;

        Transform rank = transform.FindChild("ScrollView/RankReward/Fore10");
        foreach (Transform t in rank)
        {
            m_Rank.Add(t);
            List<UISprite> list1 = new List<UISprite>();
            List<UISprite> list2 = new List<UISprite>();
            List<UILabel> list3 = new List<UILabel>();
            // Only children with a UISprite count as reward slots, and each must have children
            // LevelSprite and Num.
            foreach (Transform tt in t)
            {
                if (tt.GetComponent<UISprite>() != null)
                {
                    list1.Add(tt.GetComponent<UISprite>());
                    list2.Add(tt.FindChild("LevelSprite").GetComponent<UISprite>());
                    list3.Add(tt.FindChild("Num").GetComponent<UILabel>());
                }
            }
            m_Icons.Add(list1);
            m_Qualitys.Add(list2);
            m_Counts.Add(list3);
        }

        {
            UIEventListener listener = UIEventListener.Get(m_Close);
            listener.onClick = OnClickCloseBtn;

            // OnEnable here does not touch the tweens; CloseActivityUI rewinds them after each
            // close.
            InitActivity();

            help_config_help config = help_configManager.GetSingleton().GetData(16);
            if (config != null)
            {
                m_Desc.text = config.description.Trim();
            }
        }

    }

    void OnEnable()
    {
        int index = 0;
        UnionRaidBossInfo curBossInfo = null;
        // Takes the first boss with State 1; if none is found, curBossInfo stays null and is still
        // passed to GetRewardsInfo.
        foreach (var bossInfo in UnionRaidUIData.s_UnionRaidBossInfos)
        {
            if (bossInfo.State == 1)
            {
                curBossInfo = bossInfo;
                break;
            }
        }
        if (curBossInfo != null)
        {
            m_CurRaid.text = TextIndex.UNION_RAID_TEN_HURT_REWARDS;
        }
        else
        {
            m_CurRaid.text = TextIndex.UNION_RAID_NO_FIGHT;
        }

        // index follows the rows in the order Awake built the lists, so it also advances for
        // hidden rows.
        foreach (var t in m_Rank)
        {
            // Each row's name is parsed as an integer rank, so every child of Fore10 must be named
            // with a number.
            UnionRaidHurtRankeRewardsInfo reWardInfo = UnionRaidUIData.GetRewardsInfo(curBossInfo, int.Parse(t.name));
            if (reWardInfo == null)
            {
                t.gameObject.SetActive(false);
                index++;
                continue;
            }
            t.gameObject.SetActive(true);

            List<UISprite> list1 = m_Icons[index];
            List<UISprite> list2 = m_Qualitys[index];
            List<UILabel> list3 = m_Counts[index];

            // index2 is the next free slot; index3 is the position in the reward arrays and also
            // advances past skipped ids, so each count stays paired with its id. With goodIds {0,
            // a, b}, the zero is skipped and a fills slot 0 with goodNums[1].
            int index2 = 0;
            int index3 = 0;
            foreach (var tt in reWardInfo.goodIds)
            {
                goods_base good = DataManager.Instance().GetGoodsFromID(tt);

                // Ids of zero, unknown goods and goods beyond the row's slots are not shown.
                if (tt != 0 && good != null)
                {
                    if (index2 < list1.Count)
                    {
                        list1[index2].gameObject.SetActive(true);
                        list1[index2].spriteName = good.imageId.ToString();
                        list2[index2].spriteName = UtilTools.GetItemBGByQulity(good.qualityType, good.goodsType);
                        list3[index2].text = "x" + reWardInfo.goodNums[index3].ToString();
                        index2++;
                    }
                }
                index3++;
            }
            //ATTR
            index3 = 0;
            // Attributes go into the slots after the goods, and index3 restarts so attrValues
            // lines up with attrTypes.
            foreach (var tt in reWardInfo.attrTypes)
            {
                if (tt != 0)
                {
                    if (index2 < list1.Count)
                    {
                        list1[index2].gameObject.SetActive(true);
                        list1[index2].spriteName = UtilTools.GetPriceIconByType(tt);
                        list2[index2].spriteName = UtilTools.GetHeadPriceByCount(reWardInfo.attrTypes[index3], reWardInfo.attrValues[index3]);
                        list3[index2].text = "x" + reWardInfo.attrValues[index3].ToString();
                        index2++;
                    }
                }
                index3++;
            }
            // Hides slots left unused, clearing anything an earlier showing put there.
            for (int i = index2; i < list1.Count; i++)
            {
                list1[i].gameObject.SetActive(false);
            }

            index++;
        }
        // Rows were shown or hidden above, so scrolling is reset and the bounds recomputed.
        m_ScrollView.ResetPosition();
        m_ScrollView.InvalidateBounds();
    }

    void OnClickCloseBtn(GameObject go)
    {
        // The fade's finish callback from InitActivity calls CloseActivityUI when the tweens end.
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
        // Rewinds the tweens right after hiding, so they are ready for the next time the panel is
        // shown.
        OnOpenActivity();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    // 初始化活动参数
    private void InitActivity()
    {
        // Component order matters: the first TweenScale opens the panel, the second closes it.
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
        // Expects a TweenAlpha; it stays off until the close button enables it.
        mCloseTweenAlp = gameObject.GetComponent<TweenAlpha>();
        mCloseTweenAlp.AddOnFinished(CloseActivityUI);
        mCloseTweenAlp.enabled = false;
    }


}
