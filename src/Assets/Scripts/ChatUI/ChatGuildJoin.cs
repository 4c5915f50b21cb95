/*
 * Keeps the guild invite passed to SetInfo and, on click, asks to join that guild only when the
 * hero has no guild ID; otherwise it shows a pop message.
 */
using UnityEngine;

public class ChatGuildJoin : MonoBehaviour
{
    private chat.ChatGuildInviteItem GuildInfo;

    public void SetInfo(chat.ChatGuildInviteItem guildInfo)
    {
        GuildInfo = guildInfo;
    }

    void OnClick()
    {
        if(string.IsNullOrEmpty(HeroData.s_heroData.m_SociatyID))
        {
            MessageSendManager.Instance().SendProto906(GuildInfo.guildId);
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.MESSAGEHANDLE_2225_1);
        }
    }
}
