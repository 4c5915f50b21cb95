/*
 * Each frame, shows the yuanquan child only while mPanel's alpha is exactly 1, the hero is below
 * level 15 and no guide runs; CampaignDetailUI sets mPanel.
 */
using UnityEngine;

public class CampaignEffectControll : MonoBehaviour
{
    public UIPanel mPanel;

    private GameObject mEffect;

    // Use this for initialization
    void Awake()
    {
        mEffect = transform.FindChild("yuanquan").gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        if (mPanel.alpha == 1f && HeroData.s_heroData.m_Level < 15 && !GuideManager.CheckGuideRuning())
        {
            mEffect.gameObject.SetActive(true);
        }
        else
        {
            mEffect.gameObject.SetActive(false);
        }
    }
}
