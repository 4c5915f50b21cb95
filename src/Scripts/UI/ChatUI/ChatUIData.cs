/*
 * Holds the chat screen's shared state: the current channel, static fields that stage one received
 * message, and the send rules for each channel. Incoming messages are written into the static s_
 * fields, and then InstantiateOtherInfo, InstantiateOwnInfo or InstantiateSystemNoctice passes
 * them to ChatDataAddToList. That method builds a ChatData, files it into ChatData's per-channel
 * lists, and the caller sets IsInstantiateObj so the UI side redraws. Sending works in the other
 * direction: ChatSendCondition and VoiceSendPrepare check the level and interval rows from
 * ChatDatasManager, then send through MessageSendManager and record the channel's last-send time
 * in ChatUI's static interval fields. Private chat starts with EntryPrivateChat, and
 * UpdatePrivateChatInfo, PrivateChatTextMove and MoveFinished lay out the "@name:" prefix in front
 * of the input label.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using chat;

public class ChatUIData : Flagable
{
	/// <summary>
	/// Created lazily by the Instance getter; the methods below reach the shared object through
	/// Instance rather than through this.
	/// </summary>
	private static ChatUIData instance = null;
	
	/// <summary>
	/// Nothing in this class assigns the recorder, yet VoiceSendPrepare calls StartRecord on it, so
	/// it must be set before voice sending starts.
	/// </summary>
	public USpeeker m_Record;
	
	
	public static NList<ChatInfoItem> s_chatNList = new NList<ChatInfoItem>();
	
	public  ChatChannelType m_TypeBeforBattleMap = ChatChannelType.Channel_WorldChannel;
	/// <summary>
	/// The current channel; it decides which branch SendChatInfo, SendVoiceInfo and
	/// InstantiateOwnInfo take, and which ChatDatasManager rows the send checks read.
	/// </summary>
	public  ChatChannelType m_Type = ChatChannelType.Channel_WorldChannel;
	
	/// <summary>
	/// s_Channel through s_TeamInvite stage exactly one message for InstantiateOtherInfo; they are
	/// static and overwritten per message, so all of them must be set before that call.
	/// </summary>
	public static int s_Channel;
	/// <summary>
	/// InstantiateOwnInfo treats 1 as success; any other value makes it show s_sendErrorInfo
	/// instead of adding the message.
	/// </summary>
	public static int s_SendInfoResult;
	public static int s_RoleId;
	public static int s_RoleIcons;
	public static string s_RoleName;
	public static int s_RoleLevel;
	
	public static long 	s_Data;
	public static string 	s_Content;
	/// <summary>
	/// Text that InstantiateOwnInfo files as the player's own message; SendVoiceInfo overwrites it
	/// with the private-chat prefix label text.
	/// </summary>
	public static string	s_OwnContent;
	public static string	s_sendErrorInfo = string.Empty;
	
	public static int		s_IconFram;
	public static int		s_VIP;
		
	/// <summary>
	/// An empty ID together with type -1 means the message carries no video; see the channel
	/// override and battle-report check in ChatDataAddToList.
	/// </summary>
	public static string s_VideoID = string.Empty;
	public static int s_VideoType = -1;
	
	public static byte[] s_Voice;
	
	public static ChatGuildInviteItem s_GuildInvite;
	public static ChatTeamInviteItem s_TeamInvite;
	
	/// <summary>
	/// One object slot array per chat tab, each sized by ChatUI.MaxChatUICount.
	/// </summary>
	public static GameObject[] s_WorldGameObjectArray = new GameObject[ChatUI.MaxChatUICount];
	public static GameObject[] s_SociatyGameObjectArray = new GameObject[ChatUI.MaxChatUICount];
	public static GameObject[] s_PersinalGameObjectArray = new GameObject[ChatUI.MaxChatUICount];
	public static GameObject[] s_SystemGameObjectArray = new GameObject[ChatUI.MaxChatUICount];
	public static GameObject[] s_BattleReportGameObjectArray = new GameObject[ChatUI.MaxChatUICount];
	public static GameObject[] s_TeamGameObjectArray = new GameObject[ChatUI.MaxChatUICount];
	
	public static int		s_GameObjectCount = 0;
	
	/// <summary>
	/// The cooldown code in this class reads and writes ChatUI's static interval fields, not these
	/// instance fields.
	/// </summary>
	public float WorldTimeInterval 		= 0;
	public float SociatyTimeInterval 	= 0;
	public float PersinalTimeInterval 	= 0;
	
	/// <summary>
	/// Raised whenever a new entry should be shown; nothing in this class resets it.
	/// </summary>
	public static bool IsInstantiateObj = false;
	public bool IsUpdateChatInfo	= false;
	
	public static bool IsDisPlaySystemRedPoint	= false;

	public static List<int> s_systemNocticeIntervalList = new List<int>();
	
	/// <summary>
	/// Name and ID hold the private-chat target set by EntryPrivateChat; ID replaces the recipient
	/// in SendChatInfo and SendVoiceInfo while IsSociatyPrivateChat is true.
	/// </summary>
	public string Name;
	public int ID = 0;
	
	public static bool IsMoveText = false;
	/// <summary>
	/// Set by EntryPrivateChat; nothing in this class clears it, so the ID override stays in force
	/// for later personal-channel sends.
	/// </summary>
	public static bool IsSociatyPrivateChat = false;
	
	public static ChatUIData Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new ChatUIData();
			}
			
			return instance;
		}
	}
	
	public void SetType(ChatChannelType _Type)
	{
		m_Type = _Type;
	}
	
	//私聊
	public void EntryPrivateChat(string name,int id)
	{
		Name = name;
		ID = id;
		IsSociatyPrivateChat = true;
		// Opens the chat screen; the "@Name:" layout is applied separately by
		// UpdatePrivateChatInfo.
		StartPrivateChat();
	}
	
	//发送信息
	public void SendChatInfo(int _currentChannel, string _chatInfo, int _chatObjID)
	{
		// Only personal, sociaty and world types send text; any other m_Type, such as battle map,
		// sends nothing.
		if(m_Type == ChatChannelType.Channel_PersinalChannel)
		{
			if(IsSociatyPrivateChat)
			{
				_chatObjID = ID;
			}
			
			MessageSendManager.Instance().Send451Proto(_currentChannel, _chatInfo, _chatObjID);
		}
		else if(m_Type == ChatChannelType.Channel_SociatyChannel ||m_Type == ChatChannelType.Channel_WorldChannel)
		{
			MessageSendManager.Instance().Send451Proto(_currentChannel, _chatInfo);
		}
	}
	
	public void SendVoiceInfo(int _currentChannel, byte[] _voiceInfo, int _chatObjID)
	{
		if(m_Type == ChatChannelType.Channel_PersinalChannel)
		{
			if(IsSociatyPrivateChat)
			{
				_chatObjID = ID;
			}
			
			// The recorded personal voice echoes the "@name:" prefix label as its own content.
			s_OwnContent = ChatUI.s_chatUI.mPrivateChatObjName.GetComponent<UILabel>().text;
			MessageSendManager.Instance().Send452Proto(_currentChannel, _voiceInfo, _chatObjID);
		}
		else if(m_Type == ChatChannelType.Channel_SociatyChannel ||m_Type == ChatChannelType.Channel_WorldChannel || m_Type == ChatChannelType.Channel_BattleMapChannel)
		{
			// Group channels pass -1 as the recipient; the battle map channel is accepted for
			// voice, although SendChatInfo rejects it for text.
			MessageSendManager.Instance().Send452Proto(_currentChannel, _voiceInfo, -1);
		}
	}
	
	/// <summary>
	/// Reads ServerTime as milliseconds after 1970-01-01 and formats the local time as H:mm, with
	/// the hour unpadded, e.g. 9:05 or 14:30.
	/// </summary>
	public string GetLocalTime(long ServerTime)
	{
		// The Kind is Unspecified, so ToLocalTime treats the value as UTC before converting it.
		DateTime dt = new DateTime(1970,1,1, 0, 0, 0, 0);  
		dt = dt.AddMilliseconds(ServerTime);
		
		string min;
		if(dt.ToLocalTime().Minute < 10)
		{
			// Pads single-digit minutes: minute 5 becomes "05", which gives "9:05".
			min = "0"+dt.ToLocalTime().Minute;
			return dt.ToLocalTime().Hour+":"+min;
		}
		else
		{
			return dt.ToLocalTime().Hour+":"+dt.ToLocalTime().Minute;
		}
	}
	
	/// <summary>
	/// 插入聊天信息：系统频道
	/// </summary>
	public void InstantiateSystemNoctice(string content)
	{
		// Filed through the short overload into the world list, with role id -1 and the text
		// constant as the sender name.
		ChatDataAddToList(1, -1, TextIndex.CHATUIDATA_137_0  , GameManager.Instance().GetServerTime(), content);
		
		if(ChatData.WorldChatDataList.Count == 0)
		{
			return;
		}
		
		// Switches the view to world only when world chat reception is turned on.
		if(ChatSettingUI.s_IsReceiveWorldChat == true)
		{
			SetType(ChatChannelType.Channel_WorldChannel);
			IsInstantiateObj = true;
		}
	}
	
	//插入聊天信息：其他门派\世界(招募)
	public void InstantiateOtherInfo()
	{	
		// The stored channel can differ from s_Channel: ChatDataAddToList forces channel 1 for
		// video messages, while the switch below still uses s_Channel.
		ChatDataAddToList(s_Channel, s_RoleId, s_RoleLevel, s_RoleIcons, s_RoleName, s_Data, s_Content, s_IconFram, s_VIP, s_Voice, s_VideoID, s_VideoType, s_GuildInvite, s_TeamInvite);

		if(ChatData.WorldChatDataList.Count == 0 
			&& ChatData.SociatyChatDataList.Count == 0 
			&& ChatData.PersinalChatDataList.Count == 0 
			&& ChatData.SystemChatDataList.Count == 0)
		{
			return;
		}
		
		switch(s_Channel)
		{
		// On world messages the team hint lights up only when the message carries a team invite;
		// channel 4 and unknown channels change no UI state.
		case 1:
			if(s_TeamInvite != null)
			{
				HintManager.Instance().RefreshHintPoint(HintManager.Hint_Chat_Team_ID);
			}
			if(ChatSettingUI.s_IsReceiveWorldChat == true)
			{				
				IsInstantiateObj = true;
			}			
			break;
		case 2:
			HintManager.Instance().RefreshHintPoint(HintManager.Hint_Chat_Social_ID);
			if(ChatSettingUI.s_IsReceiveSociatyChat == true)
			{
				IsInstantiateObj = true;
			}
			break;
		case 3:			
			HintManager.Instance().RefreshHintPoint(HintManager.Hint_Chat_Personal_ID);
			if(ChatSettingUI.s_IsReceivePersinalChat == true)
			{
				IsInstantiateObj = true;
			}
			break;
		case 4:
			break;
		}
	}
	
	//插入聊天信息：自己
	public void InstantiateOwnInfo(byte[] voice = null, string videoID = "", int videoType = -1)
	{
		// The sociaty branch needs a non-empty guild ID. In sociaty without a guild, or on the
		// battle map channel, neither branch runs, so nothing is added and no error is shown.
		if(Instance.m_Type == ChatChannelType.Channel_SociatyChannel && HeroData.s_heroData.m_SociatyID != string.Empty && HeroData.s_heroData.m_SociatyID.Length != 0)
		{
			if(s_SendInfoResult == 1)
			{
				ChatDataAddToList((int)Instance.m_Type, HeroData.s_heroData.m_RoleID, HeroData.s_heroData.m_Level, HeadUIData.Instance().HeadID, 
				                  HeroData.s_heroData.m_RoleName, GameManager.Instance().GetServerTime(), s_OwnContent, HeadUIData.Instance().BorderID,
				                  RechargeUIData.Instance().vipLevel, voice, videoID, videoType, s_GuildInvite, s_TeamInvite);
				IsInstantiateObj = true;
			}			
			else
			{
				PopMsgData.Instance().ShowPopMsg(s_sendErrorInfo);
			}
		}
		else if(Instance.m_Type != ChatChannelType.Channel_SociatyChannel && Instance.m_Type != ChatChannelType.Channel_BattleMapChannel)
		{
			if(s_SendInfoResult == 1)
			{
				ChatDataAddToList((int)Instance.m_Type, HeroData.s_heroData.m_RoleID, HeroData.s_heroData.m_Level, HeadUIData.Instance().HeadID, 
				HeroData.s_heroData.m_RoleName, GameManager.Instance().GetServerTime(), s_OwnContent, HeadUIData.Instance().BorderID,
					   RechargeUIData.Instance().vipLevel, voice, videoID, videoType, s_GuildInvite, s_TeamInvite);
				
				IsInstantiateObj = true;
			}			
			else
			{
				PopMsgData.Instance().ShowPopMsg(s_sendErrorInfo);
			}
		}
		
		// The input box is cleared only when s_sendErrorInfo is null or empty.
		if(s_sendErrorInfo == null || s_sendErrorInfo == string.Empty)
		{
			ChatUI.s_chatUI.mChatText.GetComponent<UIInput>().value = null;
		}
	}
	
	//聊天信息添加到集合中
	public void ChatDataAddToList(int channel, int roleId, int roleLevel, int roleIcons, string roleName, long data, string content, int iconFrame, int vip, byte[] voice, string videoID, int videoType, ChatGuildInviteItem _guildInvite, ChatTeamInviteItem teamInvite)
	{
		ChatData _tempChatData = new ChatData();
		// A null videoID also differs from string.Empty, so it forces channel 1 as well.
		if(videoID != string.Empty)
		{
			channel = 1;
		}
		_tempChatData.Channel = channel;
		_tempChatData.RoleId = roleId;
		_tempChatData.RoleLevel = roleLevel;
		_tempChatData.RoleIcons = roleIcons;
		_tempChatData.RoleName = roleName;
		_tempChatData.Data = data;
		_tempChatData.VIP = vip;
		_tempChatData.Voice = voice;
		_tempChatData.VideoID = videoID;
		_tempChatData.VideoType = videoType;
		_tempChatData.GuildInvite = _guildInvite;
		_tempChatData.TeamInvite = teamInvite;
		
		// Personal messages from others drop the "@MyName" prefix. For example, "@Me:hi" splits
		// into ["@Me","hi"] and is stored as "hi". Because the parts are joined without colons,
		// "@Me:a:b" is stored as "ab".
		if(_tempChatData.Channel == 3 && roleId != HeroData.s_heroData.m_RoleID)
		{
			string[] checkname = content.Split(':');
			if(checkname[0].Equals("@"+HeroData.s_heroData.m_RoleName))
			{
				for(int i=1;i<checkname.Length;i++)
				{
					_tempChatData.Content += checkname[i];
				}
			}
			else
			{
				_tempChatData.Content = content;
			}
		}
		else
		{
			_tempChatData.Content = content;
		}
		_tempChatData.IconFrame = iconFrame;
		
		// Voice from other players is queued for playback only when the voice setting is on.
		if(roleId != HeroData.s_heroData.m_RoleID && voice != null && ChatSettingUI.s_IsVoiceBattleChat == true)
		{
			USpeeker.Instance().PushVoiceData(voice);
		}
		
		// Channel 1 goes to the world list, also to the main UI when roleId > 0, to battle reports
		// when it has a video, and to team when it has an invite. Channels 2 and 3 go to their own
		// lists. The player's own messages skip the receive filters, channel 8 is always filed,
		// and 4 or others are dropped.
		switch(_tempChatData.Channel)
		{
		case 1:
			if(_tempChatData.RoleId != HeroData.s_heroData.m_RoleID && ChatSettingUI.s_IsReceiveWorldChat == false)
			{
				break;
			}
			
			ChatData.WorldChatDataList.Add(_tempChatData);
			if(roleId > 0)
			{
			ChatData.GetMainUIChatInfo (_tempChatData);
			}
			
			if(videoID != string.Empty && videoType != -1 && ChatSettingUI.s_IsReceiveBattleChat)
			{
				ChatData.BattleReportChatDataList.Add(_tempChatData);
			}
			
			if(teamInvite != null)
			{
				ChatData.TeamChatDataList.Add(_tempChatData);
			}
			break;
		case 2:
			if(_tempChatData.RoleId != HeroData.s_heroData.m_RoleID && ChatSettingUI.s_IsReceiveSociatyChat == false)
			{
				break;
			}
			ChatData.SociatyChatDataList.Add(_tempChatData);
			if(teamInvite != null)
			{
				ChatData.TeamChatDataList.Add(_tempChatData);
			}
			break;
		case 3:
			if(_tempChatData.RoleId != HeroData.s_heroData.m_RoleID && ChatSettingUI.s_IsReceivePersinalChat == false)
			{
				break;
			}
			ChatData.PersinalChatDataList.Add(_tempChatData);
			if(teamInvite != null)
			{
				ChatData.TeamChatDataList.Add(_tempChatData);
			}
			break;
		case 4:
			break;
		case 8:
			ChatData.SystemChatDataList.Add(_tempChatData);
			break;
		}
	}
	
	//插入聊天信息：玩家发送的聊天内容
	public void ChatDataAddToList(int channel, int roleId, string roleName, long data, string content)
	{
		ChatData _tempChatData = new ChatData();
		_tempChatData.Channel = channel;
		_tempChatData.RoleId = roleId;
		_tempChatData.RoleName = roleName;
		_tempChatData.Data = data;
		_tempChatData.Content = content;
		
		ChatData.WorldChatDataList.Add(_tempChatData);
	}
	
	/// <summary>
	/// Scans the current channel's list, so the last entry with that name wins; CheckRoleUI.RoleID
	/// is left unchanged when no entry matches or the channel is not 1 to 3.
	/// </summary>
	public void GetRoleIDForName(string roleName)
	{
		switch((int)Instance.m_Type)
		{
		case 1:
			for(int i = 0; i < ChatData.WorldChatDataList.Count; i++)
			{
				if(roleName == ChatData.WorldChatDataList[i].RoleName)
				{
					CheckRoleUI.RoleID = ChatData.WorldChatDataList[i].RoleId;
				}
			}
			break;
		case 2:
			for(int j = 0; j < ChatData.SociatyChatDataList.Count; j++)
			{
				if(roleName == ChatData.SociatyChatDataList[j].RoleName)
				{
					CheckRoleUI.RoleID = ChatData.SociatyChatDataList[j].RoleId;
				}
			}
			break;
		case 3:
			for(int k = 0; k < ChatData.PersinalChatDataList.Count; k++)
			{
				if(roleName == ChatData.PersinalChatDataList[k].RoleName)
				{
					CheckRoleUI.RoleID = ChatData.PersinalChatDataList[k].RoleId;
				}
			}
			break;
		}
	}
	
	/// <summary>
	/// For each active chat hint, re-shows the matching object found by name under the UI root;
	/// objects that are not found are skipped.
	/// </summary>
	public static void IsDisPlayRedPoint()
	{
		if(HintManager.Instance().IsHintActive(HintManager.Hint_Chat_Personal))
		{
			Transform persinalHint = UIManager.Instance().GetUIRoot().transform.FindChild (HintManager.Hint_Chat_Personal);
					
			if(persinalHint != null)
			{
				persinalHint.gameObject.SetActive(true);
			}
		}
		
		if(HintManager.Instance().IsHintActive(HintManager.Hint_Chat_Social))
		{
			Transform sociatyHint = UIManager.Instance().GetUIRoot().transform.FindChild(HintManager.Hint_Chat_Social);
			if(sociatyHint!= null)
			{
				sociatyHint.gameObject.SetActive(true);
			}
		}
		if(HintManager.Instance().IsHintActive(HintManager.Hint_Chat_Team))
		{
			Transform TeamHint = UIManager.Instance().GetUIRoot().transform.FindChild(HintManager.Hint_Chat_Team);
			if(TeamHint!= null)
			{
				TeamHint.gameObject.SetActive(true);
			}
		}
		
		if(HintManager.Instance().IsHintActive(HintManager.Hint_Chat_BattleFight))
		{
			Transform BattleFightHint = UIManager.Instance().GetUIRoot().transform.FindChild(HintManager.Hint_Chat_BattleFight);
			if(BattleFightHint!= null)
			{
				BattleFightHint.gameObject.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// 聊天信息发送
	/// </summary>
	public void ChatSendCondition()
	{
		for (int i = 0; i < ChatDatasManager.Instance().ChatDatasList.Count; i++)
		{
			if(ChatDatasManager.Instance().ChatDatasList[i].channel == (int)m_Type)
			{
				//如果用户等级大于通道需要等级 继续执行
				if(HeroData.s_heroData.m_Level >= ChatDatasManager.Instance().ChatDatasList[i].roleLevel)
					{
					// The switch has no default, so for other channel types ChatUI.timeInterval
					// keeps whatever value it held from an earlier call.
					switch((int)Instance.m_Type)
					{
					case 1:
						ChatUI.timeInterval = ChatUI.WorldTimeInterval;
						break;
					case 2:
						ChatUI.timeInterval = ChatUI.SociatyTimeInterval;
						break;
					case 3:
						ChatUI.timeInterval = ChatUI.PersinalTimeInterval;
						break;
					}
					
					//如果当前时间>=限制时间 继续执行
					if((Time.realtimeSinceStartup - ChatUI.timeInterval) >= (ChatDatasManager.Instance().ChatDatasList[i].interval / 1000))
					{			
						//帮会判断
						if(Instance.m_Type == ChatChannelType.Channel_SociatyChannel)
						{
							if(HeroData.s_heroData.m_SociatyID == string.Empty || HeroData.s_heroData.m_SociatyID.Length == 0)
							{
								PopMsgData.Instance().ShowPopMsg(TextIndex.CHATUIDATA_396_0);
								break;
							}
						}
						
						//密聊名称判断
						if(Instance.m_Type == ChatChannelType.Channel_PersinalChannel)
						{
							// In personal chat the sent text is the "@name:" label followed by the
							// typed text, so the recipient prefix travels inside the message.
							if(ChatUI.s_chatUI.mPrivateChatObjName.GetComponent<UILabel>().text != string.Empty && ChatUI.s_chatUI.mPrivateChatObjName.GetComponent<UILabel>().text != null)
							{
								ChatUI.s_UserInputInfo = ChatUI.s_chatUI.mPrivateChatObjName.GetComponent<UILabel>().text + ChatUI.s_chatUI.mChatTextLable.GetComponent<UILabel>().text;
							}
							else
							{
								PopMsgData.Instance().ShowPopMsg(TextIndex.CHATUIDATA_408_0);
								break;
							}
						}
						
						//聊天自己的输入内容为空的时候
						if(ChatUI.s_chatUI.mChatTextLable.GetComponent<UILabel>().text == string.Empty || ChatUI.s_chatUI.mChatTextLable.GetComponent<UILabel>().text == TextIndex.CHATUIDATA_412_0)
						{
							PopMsgData.Instance().ShowPopMsg(TextIndex.CHATUIDATA_414_0);
							break;
						}
						
						if(Instance.m_Type != ChatChannelType.Channel_PersinalChannel)
						{
							ChatUI.s_UserInputInfo = ChatUI.s_chatUI.mChatTextLable.GetComponent<UILabel>().text;
						}
						
						// The recipient is CheckRoleUI.RoleID unless EntryPrivateChat's ID
						// overrides it; the cooldown is recorded right after the send call.
						SendChatInfo((int)Instance.m_Type, ChatUI.s_UserInputInfo, CheckRoleUI.RoleID);
						switch((int)m_Type)
						{
						case 1:
							ChatUI.WorldTimeInterval = Time.realtimeSinceStartup;
							break;
						case 2:
							ChatUI.SociatyTimeInterval = Time.realtimeSinceStartup;
							break;
						case 3:
							ChatUI.PersinalTimeInterval = Time.realtimeSinceStartup;
							break;
						}
						
						
					}
					else
					{
						//帮会判断
						if(Instance.m_Type == ChatChannelType.Channel_SociatyChannel)
						{
							if(HeroData.s_heroData.m_SociatyID == string.Empty || HeroData.s_heroData.m_SociatyID.Length == 0)
							{
								PopMsgData.Instance().ShowPopMsg(TextIndex.CHATUIDATA_396_0);
								break;
							}
						}
						
						//密聊名称判断
						if(Instance.m_Type == ChatChannelType.Channel_PersinalChannel)
						{
							if(ChatUI.s_chatUI.mPrivateChatObjName.GetComponent<UILabel>().text == string.Empty || ChatUI.s_chatUI.mPrivateChatObjName.GetComponent<UILabel>().text == null)
							{
								PopMsgData.Instance().ShowPopMsg(TextIndex.CHATUIDATA_408_0);
								break;
							}
						}
						
						//聊天自己的输入内容为空的时候
						if(ChatUI.s_chatUI.mChatText.GetComponentInChildren<UILabel>().text == string.Empty || ChatUI.s_chatUI.mChatText.GetComponentInChildren<UILabel>().text == TextIndex.CHATUIDATA_412_0)
						{
							PopMsgData.Instance().ShowPopMsg(TextIndex.CHATUIDATA_414_0);
							break;
						}
						
						//如果聊天的时间间隔 与当前发送设定倒计时不相等 则显示错误信息
						if((int)(ChatDatasManager.Instance().ChatDatasList[i].interval / 1000 - (Time.realtimeSinceStartup - ChatUI.timeInterval)) != 0)
						{
							PopMsgData.Instance().ShowPopMsg(TextIndex.CHATUIDATA_460_0 + (int)(ChatDatasManager.Instance().ChatDatasList[i].interval / 1000 - (Time.realtimeSinceStartup - ChatUI.timeInterval)) + TextIndex.SKILLDATA_1192_0);
							break;
						}
					}
				}
				else
				{
					PopMsgData.Instance().ShowPopMsg(TextIndex.CHATUIDATA_474_0.Replace("{x}", ChatDatasManager.Instance().ChatDatasList[i].roleLevel.ToString()));
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// 发送视频分享
	/// </summary>
	public void SendVideoShare(string id, int type, string name1, string name2)
	{
		for (int i = 0; i < ChatDatasManager.Instance().ChatDatasList.Count; i++)
		{
			if(ChatDatasManager.Instance().ChatDatasList[i].channel == 1)
			{
				//如果用户等级大于通道需要等级 继续执行
				if(HeroData.s_heroData.m_Level >= ChatDatasManager.Instance().ChatDatasList[i].roleLevel)
				{
					ChatUI.timeInterval = ChatUI.WorldTimeInterval;
					
					//如果当前时间>=限制时间 继续执行
					if((Time.realtimeSinceStartup - ChatUI.timeInterval) >= (ChatDatasManager.Instance().ChatDatasList[i].interval / 1000))
					{
						MessageSendManager.Instance().SendVideoShare(id, type, name1, name2);
						
						ChatUI.WorldTimeInterval = Time.realtimeSinceStartup;
					}
					else
					{
						//如果聊天的时间间隔 与当前发送设定倒计时不相等 则显示错误信息
						if((int)(ChatDatasManager.Instance().ChatDatasList[i].interval / 1000 - (Time.realtimeSinceStartup - ChatUI.timeInterval)) != 0)
						{
							// During cooldown a fixed message is shown instead of the remaining
							// seconds.
							PopMsgData.Instance().ShowPopMsg(TextIndex.CHATUIDATA_504_0);
							break;
						}
					}
				}
				else
				{
					PopMsgData.Instance().ShowPopMsg(TextIndex.CHATUIDATA_474_0.Replace("{x}",ChatDatasManager.Instance().ChatDatasList[i].roleLevel.ToString()));
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// 发送框判定
	/// </summary>
	public void VoiceSendPrepare()
	{
		for (int i = 0; i < ChatDatasManager.Instance().ChatDatasList.Count; i++)
		{
			if(ChatDatasManager.Instance().ChatDatasList[i].channel == (int)m_Type)
			{
				//如果用户等级大于通道需要等级 继续执行
				if(HeroData.s_heroData.m_Level >= ChatDatasManager.Instance().ChatDatasList[i].roleLevel)
				{
					switch((int)Instance.m_Type)
					{
					case 1:
						ChatUI.timeInterval = ChatUI.WorldTimeInterval;
						break;
					case 2:
						ChatUI.timeInterval = ChatUI.SociatyTimeInterval;
						break;
					case 3:
						ChatUI.timeInterval = ChatUI.PersinalTimeInterval;
						break;
					case 4:
						ChatUI.timeInterval = ChatUI.BattleMapTimeInterval;
						break;
					}
					
					//如果当前时间>=限制时间 继续执行
					if((Time.realtimeSinceStartup - ChatUI.timeInterval) >= (ChatDatasManager.Instance().ChatDatasList[i].interval / 1000))
					{			
						//帮会判断
						if(Instance.m_Type == ChatChannelType.Channel_SociatyChannel)
						{
							if(HeroData.s_heroData.m_SociatyID == string.Empty || HeroData.s_heroData.m_SociatyID.Length == 0)
							{
								PopMsgData.Instance().ShowPopMsg(TextIndex.CHATUIDATA_396_0);
								break;
							}
						}
						
						//密聊名称判断
						if(Instance.m_Type == ChatChannelType.Channel_PersinalChannel)
						{
							if(ChatUI.s_chatUI.mPrivateChatObjName.GetComponent<UILabel>().text != string.Empty && ChatUI.s_chatUI.mPrivateChatObjName.GetComponent<UILabel>().text != null)
							{
								ChatUI.s_UserInputInfo = ChatUI.s_chatUI.mPrivateChatObjName.GetComponent<UILabel>().text + ChatUI.s_chatUI.mChatTextLable.GetComponent<UILabel>().text;
							}
							else
							{
								PopMsgData.Instance().ShowPopMsg(TextIndex.CHATUIDATA_408_0);
								break;
							}
						}
						
						//声音播放的时候不播放背景音乐
						AudioManager.Instance().MuteSceneAudio(true);
						
						// The cooldown is not recorded here; VoiceSendReady records it when the
						// voice is actually sent.
						m_Record.StartRecord();
					}
					else
					{
						//帮会判断
						if(Instance.m_Type == ChatChannelType.Channel_SociatyChannel)
						{
							if(HeroData.s_heroData.m_SociatyID == string.Empty || HeroData.s_heroData.m_SociatyID.Length == 0)
							{
								PopMsgData.Instance().ShowPopMsg(TextIndex.CHATUIDATA_396_0);
								break;
							}
						}
						
						//密聊名称判断
						if(Instance.m_Type == ChatChannelType.Channel_PersinalChannel)
						{
							if(ChatUI.s_chatUI.mPrivateChatObjName.GetComponent<UILabel>().text == string.Empty || ChatUI.s_chatUI.mPrivateChatObjName.GetComponent<UILabel>().text == null)
							{
								PopMsgData.Instance().ShowPopMsg(TextIndex.CHATUIDATA_408_0);
								break;
							}
						}
						
						//如果聊天的时间间隔 与当前发送设定倒计时不相等 则显示错误信息
						if((int)(ChatDatasManager.Instance().ChatDatasList[i].interval / 1000 - (Time.realtimeSinceStartup - ChatUI.timeInterval)) != 0)
						{
							PopMsgData.Instance().ShowPopMsg(TextIndex.CHATUIDATA_460_0 + (int)(ChatDatasManager.Instance().ChatDatasList[i].interval / 1000 - (Time.realtimeSinceStartup - ChatUI.timeInterval)) + TextIndex.SKILLDATA_1192_0);
							break;
						}
					}
				}
				else
				{
					PopMsgData.Instance().ShowPopMsg(TextIndex.CHATUIDATA_474_0.Replace("{x}",ChatDatasManager.Instance().ChatDatasList[i].roleLevel.ToString()));
					break;
				}
			}
		}
	}
		
	/// <summary>
	/// 声音发送
	/// </summary>
	public void VoiceSendReady(byte[] voiceData)
	{
		// Unmutes the scene audio that VoiceSendPrepare muted, then sends.
		AudioManager.Instance().MuteSceneAudio(false);
		
		ChatUI.s_UserVoiceInfo = voiceData;
		SendVoiceInfo((int)Instance.m_Type, ChatUI.s_UserVoiceInfo, CheckRoleUI.RoleID);
		// The send time is recorded for types 1 to 4 even when SendVoiceInfo sent nothing for the
		// current type.
		switch((int)m_Type)
		{
		case 1:
			ChatUI.WorldTimeInterval = Time.realtimeSinceStartup;
			break;
		case 2:
			ChatUI.SociatyTimeInterval = Time.realtimeSinceStartup;
			break;
		case 3:
			ChatUI.PersinalTimeInterval = Time.realtimeSinceStartup;
			break;
		case 4:
			ChatUI.BattleMapTimeInterval = Time.realtimeSinceStartup;
			break;
		}
	}
	
	public void StartPrivateChat()
	{
		MainUIData.Instance().EnterChatUI();
		Instance.SetFlag(1, 0);
	}		
	public void UpdatePrivateChatInfo()
	{
		ChatUI.s_chatUI.OnClickPersinalButton(null);
		ChatUI.IsSwitchChannelState = true;
		ChatUI.s_chatUI.mPrivateChatObjName.SetActive(true);
		Instance.m_Type = ChatChannelType.Channel_PersinalChannel;
		ChatUI.s_chatUI.mPersinalChatUser.SetActive(true);
		ChatUI.s_chatUI.mWorldChatUser.SetActive(false);
		ChatUI.s_chatUI.mSociatyChatUser.SetActive(false);
		ChatUI.s_chatUI.mPrivateChatObjName.GetComponent<UILabel>().text = "@"+Name+":";
		ChatUI.s_chatUI.mChatTextLable.transform.localPosition = new Vector3(ChatUI.s_chatUI.mPrivateChatObjName.transform.localPosition.x + ChatUI.s_chatUI.mPrivateChatObjName.GetComponent<UILabel>().width,
		                                                                     ChatUI.s_chatUI.mChatTextLable.transform.localPosition.y, 
		                                                                     ChatUI.s_chatUI.mChatTextLable.transform.localPosition.z);
		ChatUI.s_chatUI.mChatTextLable.GetComponent<UILabel>().width = 423-ChatUI.s_chatUI.mPrivateChatObjName.GetComponent<UILabel>().width;
		PrivateChatTextMove();
	}
	public void PrivateChatTextMove()
	{
		IsMoveText = true;
		ChatUI.s_chatUI.mTextPanel.SetActive(true);
		// The text panel is placed and clipped like the input label, with width 423 minus the
		// prefix width.
		ChatUI.s_chatUI.mTextPanel.transform.localPosition = new Vector3(ChatUI.s_chatUI.mPrivateChatObjName.transform.localPosition.x +
		                                                                 ChatUI.s_chatUI.mPrivateChatObjName.GetComponent<UILabel>().width,
		                                                                 ChatUI.s_chatUI.mTextPanel.transform.localPosition.y, 
		                                                                 ChatUI.s_chatUI.mTextPanel.transform.localPosition.z);
		ChatUI.s_chatUI.mTextPanel.GetComponent<UIPanel>().SetRect(140,0,423-ChatUI.s_chatUI.mPrivateChatObjName.GetComponent<UILabel>().width,ChatUI.s_chatUI.mTextPanel.GetComponent<UIPanel>().height);
		// Only prefixes of 128 px or more move the input label into the clipping panel. The off/on
		// toggle re-enables the panel, and the mover component is added once.
		if(ChatUI.s_chatUI.mPrivateChatObjName.GetComponent<UILabel>().width >= 128)
		{
			ChatUI.s_chatUI.mChatTextLable.transform.parent = ChatUI.s_chatUI.mTextPanel.transform;
			ChatUI.s_chatUI.mTextPanel.SetActive(false);
			ChatUI.s_chatUI.mTextPanel.SetActive(true);
			PersinalChatTextControl control = ChatUI.s_chatUI.mTextPanel.GetComponent<PersinalChatTextControl>();
			if(control == null)
			{
				ChatUI.s_chatUI.mTextPanel.AddComponent<PersinalChatTextControl>();
			}
		}
	}
	public void MoveFinished()
	{
		// Undoes PrivateChatTextMove: reparents the input label to mChatText, reapplies the
		// prefix-based position and width, and hides the panel.
		ChatUI.s_chatUI.mChatTextLable.transform.parent = ChatUI.s_chatUI.mChatText.transform;
		ChatUI.s_chatUI.mChatTextLable.transform.localPosition = new Vector3(ChatUI.s_chatUI.mPrivateChatObjName.transform.localPosition.x + 
		                                                                     ChatUI.s_chatUI.mPrivateChatObjName.GetComponent<UILabel>().width,
		                                                                     ChatUI.s_chatUI.mChatTextLable.transform.localPosition.y, 
		                                                                     ChatUI.s_chatUI.mChatTextLable.transform.localPosition.z);
		ChatUI.s_chatUI.mChatTextLable.GetComponent<UILabel>().width = 423-ChatUI.s_chatUI.mPrivateChatObjName.GetComponent<UILabel>().width;
		ChatUI.s_chatUI.mTextPanel.SetActive(false);
		Instance.UpdateChatTextObj();
	}
	
	public void UpdateChatTextObj()
	{
		// Turning the label off and on again forces it to refresh after the layout change.
		ChatUI.s_chatUI.mChatTextLable.SetActive(false);
		ChatUI.s_chatUI.mChatTextLable.SetActive(true);
	}
}
