/*
 * Holds a row of two altar slots and fills them from the shared altar list, two entries per row.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class HeroSpeedMainItemParent : MonoBehaviour
{
    private HeroSpeedMainItem mLeft;
    private HeroSpeedMainItem mRight;

    private void Awake()
    {
        this.mLeft = base.transform.FindChild("Left").gameObject.AddComponent<HeroSpeedMainItem>();
        this.mRight = base.transform.FindChild("Right").gameObject.AddComponent<HeroSpeedMainItem>();
    }

    /// <summary>
    /// Row index maps to list entries 2 * index and 2 * index + 1, so row 3 shows entries 6 and 7;
    /// a side whose entry is past the end or null is hidden.
    /// </summary>
    public void Init(int index)
    {
        List<herotrain.HeroTrainAltarItem> altarItems = SociatyHeroTrainUIData.Instance().mData.altarItems;
        if (((index * 2) < altarItems.Count) && (altarItems[index * 2] != null))
        {
            this.mLeft.gameObject.SetActive(true);
            this.mLeft.Init(altarItems[index * 2]);
        }
        else
        {
            this.mLeft.gameObject.SetActive(false);
        }
        if ((((index * 2) + 1) < altarItems.Count) && (altarItems[(index * 2) + 1] != null))
        {
            this.mRight.gameObject.SetActive(true);
            this.mRight.Init(altarItems[(index * 2) + 1]);
        }
        else
        {
            this.mRight.gameObject.SetActive(false);
        }
    }
}
