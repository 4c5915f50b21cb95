/*
 * Popup for choosing which hero to put on the selected altar. It hosts a HeroSelectManager list;
 * its OK button sends the choice to the server, and its close button hides the popup. Each time it
 * is shown it rebuilds the list, rewinds the scroll view and replays its scale tween.
 */
using UnityEngine;

public class HeroSelectPanel : MonoBehaviour
{

    HeroSelectManager mManager;
    UIScrollView ScrollView;

    TweenScale m_TweenScale;

    public static bool mtemp = false;

    void Awake()
    {
        transform.FindChild("Close").gameObject.AddComponent<UIEventListener>().onClick = OnClickClose;
        mManager = gameObject.transform.FindChild("MemberList/Table").gameObject.AddComponent<HeroSelectManager>();
        ScrollView = transform.FindChild("MemberList").GetComponent<UIScrollView>();
        transform.FindChild("Button").gameObject.AddComponent<UIEventListener>().onClick = OnClickOk;

        m_TweenScale = transform.GetComponent<TweenScale>();
    }
    /// <summary>
    /// Sends proto 1901 with the selected altar's id and the chosen hero's case ID. With no hero
    /// chosen it shows a red prompt instead.
    /// </summary>
    void OnClickOk(GameObject obj)
    {
        if (SociatyHeroTrainUIData.Instance().mSelectHeroItem != null)
        {
            MessageSendManager.Instance().
                SendProto1901(SociatyHeroTrainUIData.Instance().mSelctSelfItem.mData.altarId, SociatyHeroTrainUIData.Instance().mSelectHeroItem.mData.m_CaseID);
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.SELECT_HERO, Color.red, 1f);
        }
    }
    void OnEnable()
    {
        // Disabling and then enabling makes HeroSelectManager.OnEnable run again, so its rows are
        // rebuilt from current data.
        mManager.enabled = false;
        mManager.enabled = true;
        ScrollView.ResetPosition();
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
}
