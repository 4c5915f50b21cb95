/*
 * A row of the picker holding two hero cells. Awake adds a SociatyHeroCampHeroItem to the "Left"
 * and "Right" children. SetRightClose hides the right cell when a row has only one hero.
 */
using UnityEngine;

public class SociatyHeroCampHeroParentItem : MonoBehaviour {

    SociatyHeroCampHeroItem mLeft;
    SociatyHeroCampHeroItem mRight;

	// Use this for initialization
	void Awake ()
    {
        mLeft = transform.FindChild("Left").gameObject.AddComponent<SociatyHeroCampHeroItem>();
        mRight = transform.FindChild("Right").gameObject.AddComponent<SociatyHeroCampHeroItem>();
	}
	
    public void SetLeft(LevelSelectData data)
    {
        mLeft.gameObject.SetActive(true);
        this.mLeft.Init(data);
    }

    public void SetRight(LevelSelectData data)
    {
        mRight.gameObject.SetActive(true);
        this.mRight.Init(data);
    }

    public void SetRightClose()
    {
        mRight.gameObject.SetActive(false);
    }
}
