/*
 * One row of the battle-invite list. Awake looks up child widgets by path and hooks the button,
 * Refresh renders m_BattleInviteInfo, and a click sends either a cancel or an accept request.
 * m_BattleInviteInfo must be assigned before Refresh or a click, and Refresh needs the widgets
 * that Awake looks up. Both methods decide whether the row is the local player's own invite by
 * comparing roleID with HeroData.s_heroData.m_RoleID.
 */
using UnityEngine;

public class BattleInviteItemUI : MonoBehaviour 
{
    public BattleInviteInfo m_BattleInviteInfo;
    public UILabel m_NameLabel;
    public UILabel m_Dialog;

    public UILabel m_BetValue;
    public GameObject m_BetSprite;

    public UISprite m_Btn;
    public UILabel m_BtnLabel;
    public UILabel m_BtnFightLabel;

    void Awake()
    {
        m_NameLabel = transform.FindChild("Name").GetComponent<UILabel>();
        m_Dialog = transform.FindChild("Dialog").GetComponent<UILabel>();
        m_BetSprite = transform.FindChild("BG/Diamond").gameObject;
        m_BetValue = transform.FindChild("BetValue").GetComponent<UILabel>();
        m_Btn = transform.FindChild("Btn").GetComponent<UISprite>();
        m_BtnLabel = transform.FindChild("Btn/Label").GetComponent<UILabel>();
        m_BtnFightLabel = transform.FindChild("Btn/Fight").GetComponent<UILabel>();

        UIEventListener.Get(m_Btn.gameObject).onClick = OnClickBtn;
    }

    public void Refresh()
    {
        // The collider is re-enabled first because the apply == 2 branch below may have disabled
        // it on an earlier Refresh.
        m_Btn.collider2D.enabled = true;
        if (m_BattleInviteInfo.roleID == HeroData.s_heroData.m_RoleID)
        {
            m_NameLabel.text = "[59ff41]" + TextIndex.CHAT_BATTLE_INVITE_U + "[949494]" + TextIndex.CHAT_BATTLE_INVITE_WAITING;
            m_BtnLabel.gameObject.SetActive(true);
            m_BtnFightLabel.gameObject.SetActive(false);
            m_Btn.spriteName = "BuleButton";
        }
        else
        {
            m_NameLabel.text = "[ffffff]" + m_BattleInviteInfo.roleName + " [e0b050]Lv." + m_BattleInviteInfo.roleLevel.ToString() + " [949494] " + TextIndex.CHAT_BATTLE_INVITE_WAITING;
            m_BtnLabel.gameObject.SetActive(false);
            m_BtnFightLabel.gameObject.SetActive(true);
            m_Btn.spriteName = "buttonYellow";
        }
        // apply 2 overrides either button colour with grey and makes the button unclickable.
        if (m_BattleInviteInfo.apply == 2)
        {
            m_Btn.spriteName = "button_hui";
            m_Btn.collider2D.enabled = false;
        }

        m_Dialog.text = m_BattleInviteInfo.manifesto;

        // A positive money value shows the diamond with "x" and the amount, so 50 becomes "x50".
        // Zero or less shows the free text instead.
        if (m_BattleInviteInfo.money > 0)
        {
            m_BetSprite.SetActive(true);
            m_BetValue.text = "x" + m_BattleInviteInfo.money.ToString();
        }
        else
        {
            m_BetSprite.SetActive(false);
            m_BetValue.text = TextIndex.CHAT_BATTLE_INVITE_FREE;
        }
    }

    void OnClickBtn(GameObject pObj)
    {
        if (m_BattleInviteInfo.roleID == HeroData.s_heroData.m_RoleID)
        {
            BattleInviteUIData.SendPvpUiMsg(UnionRaidSocketMSG.CANCEL);
        }
        else
        {
            SocketManager mgr = NetManger.Instance().GetSocketManager();

            // If the socket manager already reports a connection, only a popup shows and nothing
            // is sent.
            if(mgr.GetConnect())
            {
                PopMsgData.Instance().ShowPopMsg(TextIndex.CHAT_BATTLE_INVITE_YET, gameObject, 1.0f);
				return;
            }

            // The token, role ID and extra data are copied into BattleInviteUIData's static fields
            // before the accept message is sent.
            BattleInviteUIData.s_AcceptTocken = m_BattleInviteInfo.token;
            BattleInviteUIData.s_AcceptRoleID = m_BattleInviteInfo.roleID;
            BattleInviteUIData.s_AcceptExt = m_BattleInviteInfo.extra;
			BattleInviteUIData.SendPvpUiMsg(UnionRaidSocketMSG.CONNECTWithAccept);
        }
        
    }
}
