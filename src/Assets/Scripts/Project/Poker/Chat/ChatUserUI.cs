/*
 * Fills the already-created chat rows with the newest messages of the channel in
 * ChatUIData.Instance.m_Type. It writes the name with its VIP tag, the text, the time and the
 * icon, and it shows or hides the guild and team invite widgets. Rows are filled from the oldest
 * of the shown messages down to the newest.
 */
using UnityEngine;
using System.Collections.Generic;

//聊天条目(UI_ChatUser): 把当前频道最近的聊天信息依次填进已实例化的条目里
public class ChatUserUI : MonoBehaviour
{
    public void UpdateChatUIList(GameObject[] chatUsers)
    {
        List<ChatData> dataList = GetChatDataList(ChatUIData.Instance.m_Type);
        int count = ChatUIData.s_GameObjectCount;
        // Keeps only the last count messages: with 30 messages and 10 rows, start is 20 and rows 0
        // to 9 show messages 20 to 29. With fewer messages than rows, start is 0 and the extra
        // rows are left as they were.
        int start = dataList.Count - count;
        if (start < 0)
        {
            start = 0;
        }
        // chatUsers is indexed up to count - 1 or the message count minus one, whichever is
        // smaller.
        for (int i = 0; i < count && start + i < dataList.Count; i++)
        {
            if (chatUsers[i] != null)
            {
                SetChatUser(chatUsers[i], dataList[start + i]);
            }
        }
    }

    private List<ChatData> GetChatDataList(ChatChannelType type)
    {
        switch (type)
        {
            case ChatChannelType.Channel_SociatyChannel:
                return ChatData.SociatyChatDataList;
            case ChatChannelType.Channel_PersinalChannel:
                return ChatData.PersinalChatDataList;
            case ChatChannelType.Channel_SystemChannel:
                return ChatData.SystemChatDataList;
            case ChatChannelType.Channel_BattleReportChannel:
                return ChatData.BattleReportChatDataList;
            case ChatChannelType.Channel_TeamChannel:
                return ChatData.TeamChatDataList;
        }
        // Any channel type not listed above falls back to the world list.
        return ChatData.WorldChatDataList;
    }

    private void SetChatUser(GameObject chatUser, ChatData data)
    {
        Transform t = chatUser.transform;
        // A VIP level above 0 adds a coloured V tag after the name, written in the NGUI colour
        // markup [EAA217]...[-].
        t.FindChild("Name").GetComponent<UILabel>().text = data.VIP > 0 ? data.RoleName + " [EAA217]V" + data.VIP + "[-]" : data.RoleName;
        t.FindChild("Content").GetComponent<UILabel>().text = data.Content;
        t.FindChild("Time").GetComponent<UILabel>().text = ChatUIData.Instance.GetLocalTime(data.Data);
        t.FindChild("Icon").GetComponent<UISprite>().spriteName = data.RoleIcons.ToString();

        GameObject guildJoin = t.FindChild("GuildJoin").gameObject;
        // The widget is toggled on every fill, so a reused row hides an invite left over from an
        // earlier message.
        guildJoin.SetActive(data.GuildInvite != null);
        if (data.GuildInvite != null)
        {
            ChatGuildJoin join = guildJoin.GetComponent<ChatGuildJoin>();
            if (join == null)
            {
                // The handler is added on first use and reused on later fills.
                join = guildJoin.AddComponent<ChatGuildJoin>();
            }
            join.SetInfo(data.GuildInvite);
        }

        GameObject teamJoin = t.FindChild("TeamJoin").gameObject;
        teamJoin.SetActive(data.TeamInvite != null);
        if (data.TeamInvite != null)
        {
            ChatTeamJoin join = teamJoin.GetComponent<ChatTeamJoin>();
            if (join == null)
            {
                join = teamJoin.AddComponent<ChatTeamJoin>();
            }
            join.SetInfo(data.TeamInvite);
        }
    }
}
