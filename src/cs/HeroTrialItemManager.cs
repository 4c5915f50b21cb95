using UnityEngine;

/// <summary>
/// 英雄试炼难度列表: shows one button per battle of the selected trial, each filled by HeroTrialUI.SetBattleInfo
/// </summary>
public class HeroTrialItemManager : UIWrapContent
{
    private int Count = 0;

    public void InitGridItemGameObj(int InCount)
    {
        itemSize = 149;
        Count = InCount;
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(i < InCount);
        }
        Init((InCount - 1) * -1);
    }

    protected override void UpdateItem(Transform item, int index)
    {
        if (index < Count)
        {
            HeroTrialUIData.s_HeroTrialUI.SetBattleInfo(item, index);
        }
    }
}
