/*
 * Shows or hides the "yuanquan" child ring for a skill button. The ring is shown only when the
 * sibling CD sprite's fill is zero, the sibling Icon shows sprite "10202", the hero's level is at
 * most 15 and Battle.s_MyMemberCount is below 6; in every other case it is hidden.
 */
using UnityEngine;

public class GuangQuanRemind : MonoBehaviour {
    private GameObject mGuangQuan = null;
    private UISprite mIcon;
    private UISprite mCd;

	public void CheckRemind () {
        // Child and sibling lookups run once, on the first call. The later calls reuse the cached
        // references.
        if (mGuangQuan == null)
        {
            mGuangQuan = gameObject.transform.FindChild("yuanquan").gameObject;
            mIcon = gameObject.transform.parent.FindChild("Icon").gameObject.GetComponent<UISprite>();
            mCd = gameObject.transform.parent.FindChild("CD").gameObject.GetComponent<UISprite>();
        }

        if (mCd.fillAmount == 0 && mIcon.spriteName.Equals("10202"))
        {
            if (HeroData.s_heroData.m_Level <= 15 && Battle.s_MyMemberCount < 6)
            {
                mGuangQuan.gameObject.SetActive(true);
            }
            else
            {
                mGuangQuan.gameObject.SetActive(false);
            }
        }
        else
        {
            mGuangQuan.gameObject.SetActive(false);
        }
	}
}
