/*
 * Drives the challenge popup: the player edits a manifesto and picks one of three fund tiers, and
 * Fight stores both in BattleInviteUIData before starting the CONNECT step. Awake finds the child
 * widgets by path and wires the clicks. OnEnable resets the text, fills the tier labels and the
 * remaining count from the config data, and selects tier 0. Fight and Close both hide the window
 * and rewind its scale tween.
 */
using UnityEngine;

public class BattleInviteUI : MonoBehaviour
{
    private GameObject m_Fight;
    private GameObject m_Close;
    private GameObject m_Money0;
    private GameObject m_Money1;
    private GameObject m_Money2;
    private UILabel m_Time;
    public UILabel m_Money0Value;
    public UILabel m_Money1Value;
    public UILabel m_Money2Value;
    public UIInput m_Input;
    /// <summary>
    /// Selected tier, 0 to 2, set by the three money handlers and used to index s_MoneyList.
    /// </summary>
    public int m_MoneyType;
    public TweenScale m_TweenScale;

    void Awake()
    {
        Transform trans = transform.FindChild("Window");
        m_Time = trans.FindChild("ChatPanelBG/Bg/GameObject/Time").GetComponent<UILabel>();
        m_Close = trans.transform.FindChild("Close").gameObject;
        m_Fight = trans.FindChild("Fight").gameObject;
        m_Money0 = trans.FindChild("Money0").gameObject;
        m_Money1 = trans.FindChild("Money1").gameObject;
        m_Money2 = trans.FindChild("Money2").gameObject;
        m_Money0Value = m_Money0.transform.FindChild("Label").GetComponent<UILabel>();
        m_Money1Value = m_Money1.transform.FindChild("Label").GetComponent<UILabel>();
        m_Money2Value = m_Money2.transform.FindChild("Label").GetComponent<UILabel>();
        m_Input = trans.FindChild("InputLabel/InputName").GetComponent<UIInput>();
        m_TweenScale = GetComponent<TweenScale>();


        UIEventListener.Get(m_Fight).onClick = OnFight;
		UIEventListener.Get(m_Close).onClick = OnClose;
        UIEventListener.Get(m_Money0).onClick = OnMoney0;
        UIEventListener.Get(m_Money1).onClick = OnMoney1;
        UIEventListener.Get(m_Money2).onClick = OnMoney2;
    }

    void OnEnable()
    {
        m_Input.value = TextIndex.CHAT_BATTLE_INVITE_DEFAULT;
        // The labels stay unchanged until a config with s_MaxTime above zero has arrived, and only
        // tiers 1 and 2 get a value here. For 3 remaining out of 5, the {x} placeholder becomes
        // 3/5.
        if (BattleInviteUIData.s_MaxTime > 0)
        {
            m_Money1Value.text = "x" + BattleInviteUIData.s_MoneyList[1];
            m_Money2Value.text = "x" + BattleInviteUIData.s_MoneyList[2];
            m_Time.text = TextIndex.CHAT_BATTLE_INVITE_TIME.Replace("{x}", "" + BattleInviteUIData.s_RemainTime + "/" + BattleInviteUIData.s_MaxTime);
        }
        // Each opening starts on tier 0.
        OnMoney0(null);
	}

    void OnFight(GameObject pObj)
    {
        // A tier outside the fund list sends nothing; with an empty list every click is ignored.
        if (m_MoneyType >= BattleInviteUIData.s_MoneyList.Count)
            return;
        BattleInviteUIData.s_InviteManifesto = m_Input.value;
        BattleInviteUIData.s_inviteMoney = BattleInviteUIData.s_MoneyList[m_MoneyType];
        BattleInviteUIData.SendPvpUiMsg(UnionRaidSocketMSG.CONNECT);
        // The window is disabled first, then the tween is enabled and rewound, so the scale
        // animation plays from its start the next time the window is shown.
        gameObject.SetActive(false);
        m_TweenScale.enabled = true;
        m_TweenScale.ResetToBeginning();
    }

    /// <summary>
    /// Radio behaviour: the chosen tier shows the yes sprite and the other two show UnCheck.
    /// </summary>
    void OnMoney0(GameObject pObj)
    {
        m_MoneyType = 0;
        m_Money0.GetComponent<UISprite>().spriteName = "yes";
        m_Money1.GetComponent<UISprite>().spriteName = "UnCheck";
        m_Money2.GetComponent<UISprite>().spriteName = "UnCheck";
    }

    void OnMoney1(GameObject pObj)
    {
        m_MoneyType = 1;
        m_Money0.GetComponent<UISprite>().spriteName = "UnCheck";
        m_Money1.GetComponent<UISprite>().spriteName = "yes";
        m_Money2.GetComponent<UISprite>().spriteName = "UnCheck";
    }

    void OnMoney2(GameObject pObj)
    {
        m_MoneyType = 2;
        m_Money0.GetComponent<UISprite>().spriteName = "UnCheck";
        m_Money1.GetComponent<UISprite>().spriteName = "UnCheck";
        m_Money2.GetComponent<UISprite>().spriteName = "yes";
    }

    void OnClose(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        gameObject.SetActive(false);
        m_TweenScale.enabled = true;
        m_TweenScale.ResetToBeginning();
    }
}
