/*
 * Popup over the speed panel that lists another player's heroes through an OtherHeroSelectManager.
 * Showing it rebuilds that list, rewinds the scroll view, shows helpNum from the stored proto 1902
 * response and replays its tween. UpdateCount rewrites that number after it changes.
 */
using UnityEngine;

public class OtherHeroSelectPanel : MonoBehaviour
{
    OtherHeroSelectManager mManager;
    UIScrollView ScrollView;
    UILabel mCount;

    TweenScale m_TweenScale;

    void Awake()
    {
        transform.FindChild("Close").gameObject.AddComponent<UIEventListener>().onClick = OnClickClose;
        mManager = gameObject.transform.FindChild("MemberList/Table").gameObject.AddComponent<OtherHeroSelectManager>();
        ScrollView = transform.FindChild("MemberList").GetComponent<UIScrollView>();
        mCount = gameObject.transform.FindChild("Count").GetComponent<UILabel>();

        m_TweenScale = transform.GetComponent<TweenScale>();
    }
    void OnEnable()
    {
        mManager.enabled = false;
        mManager.enabled = true;
        ScrollView.ResetPosition();
        mCount.text = SociatyHeroTrainUIData.Instance().mDataSpeed.helpNum.ToString();

        if (m_TweenScale != null)
        {
            m_TweenScale.enabled = true;
            m_TweenScale.ResetToBeginning();
        }
    }
    void OnClickClose(GameObject obj)
    {
        gameObject.SetActive(false);
    }

    public void UpdateCount()
    {
        mCount.text = SociatyHeroTrainUIData.Instance().mDataSpeed.helpNum.ToString();
    }
}
