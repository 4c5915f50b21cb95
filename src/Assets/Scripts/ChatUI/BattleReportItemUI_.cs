/*
 * Shows one battle report row and lets the player replay it. Refresh writes both sides' names and
 * levels in colour tags, plus their guild names, using TextIndex.ZB5 when a guild name is empty.
 * The button asks for confirmation, and HandleMessage sends the replay request.
 */
using UnityEngine;

public class BattleReportItemUI : MonoBehaviour
{
    public battle_report.ReportInfoItem m_BattleReportInfo;
    public UILabel m_Name1;
    public UILabel m_Name2;
    public UILabel m_Union1;
    public UILabel m_Union2;
    public GameObject m_Btn;

    void Awake()
    {
        m_Name1 = transform.FindChild("Name1").GetComponent<UILabel>();
        m_Name2 = transform.FindChild("Name2").GetComponent<UILabel>();
        m_Union1 = transform.FindChild("Union1").GetComponent<UILabel>();
        m_Union2 = transform.FindChild("Union2").GetComponent<UILabel>();
        m_Btn = transform.FindChild("Btn").gameObject;

        UIEventListener.Get(m_Btn).onClick = OnClickBtn;
    }

    public void Refresh()
    {
        m_Name1.text = "[e0b050]" + m_BattleReportInfo.role1.roleName + "([30b0ff]Lv" + m_BattleReportInfo.role1.roleLevel + "[e0b050])";
        m_Name2.text = "[e0b050]" + m_BattleReportInfo.role2.roleName + "([30b0ff]Lv" + m_BattleReportInfo.role2.roleLevel + "[e0b050])";
        m_Union1.text = m_BattleReportInfo.role1.guildName;
        if(m_Union1.text == string.Empty)
        {
            m_Union1.text = TextIndex.ZB5;
        }
        m_Union2.text = m_BattleReportInfo.role2.guildName;
        if (m_Union2.text == string.Empty)
        {
            m_Union2.text = TextIndex.ZB5;
        }
    }

    void OnClickBtn(GameObject pObj)
    {
        // While a socket is connected, a pop message is shown and no confirmation opens.
        SocketManager sm = NetManger.Instance().GetSocketManager();
        if(sm.GetConnect() == true)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.CHAT_BATTLE_INVITE_YET, this.gameObject, 1);
            return;
        }

        // The handler subscribes on each click and removes itself in HandleMessage, so each
        // confirmation reaches it once.
        ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
        ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.CHATUSERUI_144_0);
    }

    public void HandleMessage(int id)
    {
        switch (id)
        {
            // id 0 requests the replay by videoId with 1 and marks that it was started from chat;
            // other ids send nothing.
            case 0:
                MessageSendManager.Instance().Send559Proto(m_BattleReportInfo.videoId, 1);
                BattleManager.s_RecordInChat = true;
                break;
            default:
                break;
        }

        // Unsubscribes for every id, not only 0.
        ConfirmationUI.sConfirmationUI.clickEvent -= HandleMessage;
    }
}
