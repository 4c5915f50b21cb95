/*
 * Holds a row of two hero cards by attaching a HeroSelectItem to the "Left" and "Right" children;
 * the caller fills either side through SetLeft or SetRight, or hides the right side with
 * SetRightClose.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class HeroSelectParentItem : MonoBehaviour
{
    private HeroSelectItem mLeft;
    private HeroSelectItem mRight;

    private void Awake()
    {
        this.mLeft = base.transform.FindChild("Left").gameObject.AddComponent<HeroSelectItem>();
        this.mRight = base.transform.FindChild("Right").gameObject.AddComponent<HeroSelectItem>();
    }

    public void SetLeft(LevelSelectData data)
    {
        this.mLeft.gameObject.SetActive(true);
        this.mLeft.Init(data);
    }

    public void SetRight(LevelSelectData data)
    {
        this.mRight.gameObject.SetActive(true);
        this.mRight.Init(data);
    }

    public void SetRightClose()
    {
        this.mRight.gameObject.SetActive(false);
    }
}
