/*
 * Handles a click on a chat team invite. It sends a join request for the invite's team if the
 * hero's level meets the level of the building entry with id 909; otherwise it shows a pop-up with
 * that level.
 */
using UnityEngine;

public class ChatTeamJoin : MonoBehaviour 
{
    chat.ChatTeamInviteItem TeamInvite;

    public void SetInfo(chat.ChatTeamInviteItem teamInvite)
    {
        TeamInvite = teamInvite;
    }

    void OnClick()
    {
        // Stays 0 if no building entry has id 909, and then the level check never blocks.
        int _LangKey = 0;

        foreach (MapPlayBuildInfo _TempBuildInfo in MapPlayBuiding.s_pBuildInfos)
        {
            if (_TempBuildInfo.id == 909)
            {
                _LangKey = _TempBuildInfo.level;
                break;
            }
        }
        if (_LangKey > HeroData.s_heroData.m_Level)
        {
            // Every "}" in the text is replaced by the required level.
            PopMsgData.Instance().ShowPopMsg(TextIndex.TEAM_KAIQI.Replace("}", _LangKey.ToString()), null, 1f);
            return;
        }

        MessageSendManager.Instance().Send1956Proto(TeamInvite.teamId);
    }
}
