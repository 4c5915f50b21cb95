/*
 * Shows one row of up to three heroes from SociatyHeroCampUIData's mSociatyHeroList. Each of the
 * left, middle and right slots is driven by a SociatyAllHeroItem that Awake adds. Init picks the
 * three list entries belonging to the row index and shows or hides each slot.
 */
using UnityEngine;

public class SociatyAllHeroParentItem : MonoBehaviour
{

    private SociatyAllHeroItem mLeft;
    private SociatyAllHeroItem mRight;
    private SociatyAllHeroItem mMiddle;

    void Awake()
    {
        mLeft = transform.FindChild("Left").gameObject.AddComponent<SociatyAllHeroItem>();
        mRight = transform.FindChild("Right").gameObject.AddComponent<SociatyAllHeroItem>();
        mMiddle = transform.FindChild("Middle").gameObject.AddComponent<SociatyAllHeroItem>();
    }

    public void Init(int index)
    {
        // Lets Init run before Awake has added the slot components, without adding them twice.
        if (mLeft == null)
        {
            Awake();
        }
        int tmpCount = SociatyHeroCampUIData.Instance().mSociatyHeroList.Count;
        // The row index maps to entries index*3, index*3 + 1 and index*3 + 2 for the left, middle
        // and right slots. With index 2 and seven heroes, left shows entry 6 and the other two
        // slots hide. A null entry leaves its slot's visibility unchanged.
        if (tmpCount > index * 3)
        {
            if (SociatyHeroCampUIData.Instance().mSociatyHeroList[index * 3] != null)
            {
                mLeft.gameObject.SetActive(true);
                mLeft.Init(SociatyHeroCampUIData.Instance().mSociatyHeroList[index * 3]);
            }
        }
        else
        {
            mLeft.gameObject.SetActive(false);
        }

        if (tmpCount > index * 3 + 1)
        {
            if (SociatyHeroCampUIData.Instance().mSociatyHeroList[index * 3 + 1] != null)
            {
                mMiddle.gameObject.SetActive(true);
                mMiddle.Init(SociatyHeroCampUIData.Instance().mSociatyHeroList[index * 3 + 1]);
            }
        }
        else
        {
            mMiddle.gameObject.SetActive(false);
        }

        if (tmpCount > index * 3 + 2)
        {
            if (SociatyHeroCampUIData.Instance().mSociatyHeroList[index * 3 + 2] != null)
            {
                mRight.gameObject.SetActive(true);
                mRight.Init(SociatyHeroCampUIData.Instance().mSociatyHeroList[index * 3 + 2]);
            }
        }
        else
        {
            mRight.gameObject.SetActive(false);
        }
    }
}
