/*
 * Drives a wrap-content list of arena rank rewards from ArenaUIData.s_RankRewardInfo. OnEnable
 * activates one child per reward entry and hides the rest. UpdateItem then fills each recycled row
 * with its rank label, claim status and colors, a click handler on the reward sprite, and as many
 * reward icons as the row's Reward container has slots. Claimable rows turn on the
 * ArenaRewardsEffectShow object, which then toggles its child according to its visibility in the
 * scroll panel.
 */
using UnityEngine;

public class ArenaRewardsWrapManager : UIWrapContent
{
	public static Color s_GrayColor = new Color(148.0f/255.0f, 148.0f/255.0f, 148.0f/255.0f);
	public static Color s_YellowColor = new Color(255.0f/255.0f, 159.0f/255.0f, 0.0f/255.0f);
	public static Color s_Color1 = new Color(252.0f/255.0f, 242.0f/255.0f, 131.0f/255.0f);
	public static Color s_Color2 = new Color(255.0f/255.0f, 58.0f/255.0f, 92.0f/255.0f);
	public static Color s_Color3 = new Color(69.0f/255.0f, 24.0f/255.0f, 4.0f/255.0f);
	public static Color s_Color4 = new Color(255.0f/255.0f, 159.0f/255.0f, 0.0f/255.0f);
    private int Count;
    /// <summary>
    /// Children beyond InCount are deactivated, so with 5 children and 3 rewards only the first
    /// three stay active; an InCount of 0 passes -1 to Init.
    /// </summary>
    public void InitGridItemGameObj(int InCount)
    {
        itemSize = 248;
        int tGridCount = transform.childCount;
        for (int i = 0, imax = transform.childCount; i < imax; i++)
        {
            Transform tran = transform.GetChild(i);
            if (i < InCount)
            {
                tran.gameObject.SetActive(true);
            }
            else
            {   
                tran.gameObject.SetActive(false);
            }
        }
        Init(InCount - 1);
    }

    void OnEnable()
    {
        Count = ArenaUIData.s_RankRewardInfo.Count;
        InitGridItemGameObj(Count);
    }

    protected override void UpdateItem(Transform item, int index)
    {
        // Negative indices are folded onto positive ones, so -2 reads entry 2; indices past the
        // data list leave the row untouched.
        index = Mathf.Abs(index);

        if (index < ArenaUIData.s_RankRewardInfo.Count)
        {
			ArenaRewardsEffectShow scripts = item.FindChild("Effect").GetComponent<ArenaRewardsEffectShow>();
			// The effect component is added on first use, so the Effect child needs no component
			// set up in advance.
			if(scripts == null)
			{
				scripts = item.FindChild("Effect").gameObject.AddComponent<ArenaRewardsEffectShow>();
			}	
			UIPanel panel = item.FindChild("Panel").GetComponent<UIPanel>();
			UIEventListener.Get(panel.transform.FindChild("Sprite").gameObject).onClick = ArenaUIData.s_ArenaRoot.GetComponent<ArenaUI>().OnClickReward;

			ArenaRankRewardInfo rankReward = ArenaUIData.s_RankRewardInfo[index];
            // 生成排名
            UILabel difRank = item.FindChild("Level").GetComponent<UILabel>();
            UILabel levelLabel = item.FindChild("Level/Level").GetComponent<UILabel>();
            difRank.text = rankReward.Rank.ToString();
            UILabel getStatus = item.FindChild("Statues").GetComponent<UILabel>();

            // Default colors and no clipping are restored on every update because rows are
            // recycled and may still carry the gray styling of another rank.
            getStatus.color = Color.white;
            difRank.color = s_Color4;
            levelLabel.gradientTop = s_Color1;
            levelLabel.gradientBottom = s_Color2;
            levelLabel.gradientBottom = s_Color2;
            levelLabel.effectColor = s_Color3;
            panel.clipping = UIDrawCall.Clipping.None;
			scripts.gameObject.SetActive (false);

			// Three states by rank: below s_BestRank, below s_RankGetIndex (yellow status, effect
			// shown), or otherwise gray. With s_BestRank 10 and s_RankGetIndex 50, rank 5 is the
			// first state, rank 20 the second and rank 60 the third.
			if(rankReward.Rank < ArenaUIData.s_BestRank)
			{
				//提示未到达前名次
				getStatus.text = TextIndex.NOT_COLLECT_ALL;	
			}
			else if(rankReward.Rank < ArenaUIData.s_RankGetIndex)
			{
                getStatus.text = TextIndex.GROWTHFUNDACTIVITY_38_1;
				getStatus.color = s_YellowColor;
				scripts.gameObject.SetActive(true);
			}
			else
			{
				//已领取
				getStatus.text = TextIndex.POWERPACKAGE_59_0;
				getStatus.color = s_GrayColor;
				difRank.color = s_GrayColor;
				levelLabel.gradientTop = s_GrayColor;
				levelLabel.gradientBottom = s_GrayColor;
				levelLabel.gradientBottom = s_GrayColor;
				levelLabel.effectColor = Color.black;
				panel.clipping = UIDrawCall.Clipping.GRAYHeroTrail;
			}
            panel.gameObject.SetActive(false);
            panel.gameObject.SetActive(true);
            //生成物品
            int Count = 0;
            Transform rewardItemParent = panel.transform.FindChild("Reward");
            Transform labelParent = item.FindChild("RewardCount");
            // GoodsNum is read at the same index as GoodsID, so it must be at least as long.
            // Entries with a non-positive id or amount use no slot, and filling stops once every
            // child of Reward is used.
            for (int i = 0; i < rankReward.GoodsID.Count; ++i)
            {
				if(rankReward.GoodsID[i] > 0 && rankReward.GoodsNum[i] > 0 && Count < rewardItemParent.childCount)
				{
	                goods_base goods = DataManager.Instance().GetGoodsFromID(rankReward.GoodsID[i]);	
	                Transform rewardItem = rewardItemParent.GetChild(Count);
	                // The RewardCount label at the same slot index shows the amount, so
	                // RewardCount needs at least as many children as Reward.
	                Transform labelGO = labelParent.GetChild(Count);
					rewardItem.gameObject.SetActive(true);
					labelGO.gameObject.SetActive(true);
                    rewardItem.GetComponent<UISprite>().spriteName = UtilTools.GetItemBGByQulity(goods.qualityType, goods.goodsType);
                    rewardItem.FindChild("Icon").GetComponent<UISprite>().spriteName = goods.imageId.ToString();
					
					labelGO.GetComponent<UILabel>().text = rankReward.GoodsNum[i].ToString();
                	Count ++;
				}
            }
            // Attribute rewards follow the same slot rules, with sprites chosen by type and
            // amount; 2 goods and 1 attribute fill slots 0 to 2.
            for (int i = 0; i < rankReward.AttriType.Count; ++i)
            {
				if(rankReward.AttriType[i] > 0 && rankReward.AttriNum[i] > 0 && Count < rewardItemParent.childCount)
				{
	                Transform rewardItem = rewardItemParent.GetChild(Count);
	                Transform labelGO = labelParent.GetChild(Count);
					rewardItem.gameObject.SetActive(true);
					labelGO.gameObject.SetActive(true);
	                rewardItem.GetComponent<UISprite>().spriteName = UtilTools.GetHeadPriceByCount(rankReward.AttriType[i], rankReward.AttriNum[i]);
	                rewardItem.FindChild("Icon").GetComponent<UISprite>().spriteName = UtilTools.GetPriceIconByType(rankReward.AttriType[i]);
	                labelGO.GetComponent<UILabel>().text = rankReward.AttriNum[i].ToString();
	                Count++;
				}
            }
			// Unfilled slots are hidden to clear icons left by the row's previous entry; with 4
			// slots and 3 rewards, only slot 3 is hidden.
			for (int i = Count; i < rewardItemParent.childCount; ++i)
            {
                Transform rewardItem = rewardItemParent.GetChild(i);
                Transform labelGO = labelParent.GetChild(i);
				rewardItem.gameObject.SetActive(false);
				labelGO.gameObject.SetActive(false);
			}
        }

    }
}
