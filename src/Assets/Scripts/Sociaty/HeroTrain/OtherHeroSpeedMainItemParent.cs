/*
 * Holds a row of two of another member's heroes, filled from mOtherData.heroItems in
 * SociatyHeroTrainUIData.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class OtherHeroSpeedMainItemParent : MonoBehaviour
{
    private OtherHeroSpeedMainItem mLeft;
    private OtherHeroSpeedMainItem mRight;

    private void Awake()
    {
        this.mLeft = base.transform.FindChild("Left").gameObject.AddComponent<OtherHeroSpeedMainItem>();
        this.mRight = base.transform.FindChild("Right").gameObject.AddComponent<OtherHeroSpeedMainItem>();
    }

    /// <summary>
    /// Row index maps to entries 2 * index and 2 * index + 1, so row 0 shows entries 0 and 1; a
    /// missing or null entry hides that side, so a list of 3 leaves the right side of row 1 hidden.
    /// </summary>
    public void Init(int index)
    {
        List<herotrain.HeroTrainHeroItem> heroItems = SociatyHeroTrainUIData.Instance().mOtherData.heroItems;
        if (((index * 2) < heroItems.Count) && (heroItems[index * 2] != null))
        {
            this.mLeft.gameObject.SetActive(true);
            this.mLeft.Init(heroItems[index * 2]);
        }
        else
        {
            this.mLeft.gameObject.SetActive(false);
        }
        if ((((index * 2) + 1) < heroItems.Count) && (heroItems[(index * 2) + 1] != null))
        {
            this.mRight.gameObject.SetActive(true);
            this.mRight.Init(heroItems[(index * 2) + 1]);
        }
        else
        {
            this.mRight.gameObject.SetActive(false);
        }
    }
}
