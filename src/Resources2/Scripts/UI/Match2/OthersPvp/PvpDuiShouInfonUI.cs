/*
 * Shows the current opponent held in PvpUIData2.m_curOpPlayer: name, guild, level, the win and
 * fail score for the player's own score section, and the opponent's team heads. Init looks up the
 * widgets once and wires the chat and friend buttons. Show does not call Init, so Init must run
 * first, either through Start or a direct call.
 */
using UnityEngine;

public class PvpDuiShouInfonUI : MonoBehaviour
{
    public UILabel m_OPName;
    public UILabel m_OPUnion;
    public UILabel m_WinTxt;
    public UILabel m_FailTxt;
    public UILabel m_VIPTxt;
    public UILabel m_Level;
       
    public GameObject m_SiLiao;
    public GameObject m_AddFriend;

    /// <summary>
    /// The Head1 to Head9 children, filled by PvpDuiShouFightUI.SetOhterTeamInfo.
    /// </summary>
    public GameObject[] m_Heads = new GameObject[9];

    public void Init()
    {
        if (m_OPName == null)
        {
             m_OPName =  this.transform.FindChild("Name").GetComponent<UILabel>();
             m_OPUnion = this.transform.FindChild("UnionName").GetComponent<UILabel>();
            m_WinTxt = this.transform.FindChild("Win").GetComponent<UILabel>();
            m_FailTxt = this.transform.FindChild("Lose").GetComponent<UILabel>();
            m_VIPTxt = this.transform.FindChild("Vip").GetComponent<UILabel>();
            m_Level = this.transform.FindChild("level/Level").GetComponent<UILabel>();
            m_SiLiao = this.transform.FindChild("Chat").gameObject;
            m_AddFriend = this.transform.FindChild("Friend").gameObject;
            UIEventListener.Get(m_SiLiao).onClick = OnClickChat;
            UIEventListener.Get(m_AddFriend).onClick = OnClickFriend;
            for (int i = 0; i < 9;i++ )
            {
                m_Heads[i] = this.transform.FindChild("Head" + (i + 1)).gameObject;
            }
           
        }
    }
    public void Show()
    {

        if (PvpUIData2.Instance().m_curOpPlayer != null)
        {
            m_OPName.text = PvpUIData2.Instance().m_curOpPlayer.roleName;
            m_OPUnion.text = PvpUIData2.Instance().m_curOpPlayer.guildName;
            m_Level.text = PvpUIData2.Instance().m_curOpPlayer.roleLevel.ToString();
            int CurScore = PvpUIData2.Instance().m_CurScore;
            // The section comes from the player's own score, not the opponent's. With no matching
            // section, the win and fail labels keep their old text.
            var _Section = Pvp2DataManager.Instance().GetSectionData(CurScore);
            if (_Section != null)
            {
                m_WinTxt.text = TextIndex.WIN_SCORE + _Section.m_ATkWinScore;
                m_FailTxt.text = TextIndex.FAIL_SCORE + _Section.m_ATkFailScore;
            }

			PvpDuiShouFightUI.SetOhterTeamInfo (m_Heads);
        }
    }

    void OnClickChat(GameObject _C)
    {
        
    }
    void OnClickFriend(GameObject _F)
    {
        // Builds a friend validation request whose body holds the opponent's role ID, and queues
        // it on the normal HTTP channel.
        MessageObject _m = MessageObject.GetMessageObject();
        _m.CmdID = social.MESSAGETAG.SOCIAL_VAILD_FRIEND_REQUEST;
        social.C0228_SocialValidateFriendReqMessage _fm = new social.C0228_SocialValidateFriendReqMessage();
        _fm.roleIdList.Add(PvpUIData2.Instance().m_curOpPlayer.roleId);
        _m.Obj = _fm;
		NetManger.Instance().AddHttpMsg(_m, NetType.Http_Normal);
    }

    void Start()
    {
        Init();
    }
   
}
