using System.Collections.Generic;
using GC2GS;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
	/// <summary>
	/// Chat: the messages of each channel (the server's broadcasts go to the system channel), the guilds of the
	/// players who spoke, the players the player blocked and the end of a chat ban.
	/// </summary>
	public class ChatMgr : Singleton<ChatMgr>
	{
		/// <summary>How many of the newest messages the main window shows.</summary>
		public const int RecentCount = 2;

		public List<ChatInfo> chatList = new List<ChatInfo>();
		public List<long> blockList = new List<long>();
		public long bannedEndTime;
		private Dictionary<long, GuildSimpleInfo> _m_dGuilds = new Dictionary<long, GuildSimpleInfo>();

		/// <summary>Keeps a message (dropping the oldest past the row limit) and tells the chat windows.</summary>
		public void AddChatInfo(ChatInfo _info)
		{
			if (null == _info || (!_info.isSystem && IsBlockPlayer(_info.senderId)))
			{
				return;
			}
			if (!_info.isSystem)
			{
				GuildSimpleInfo guild = new GuildSimpleInfo();
				guild.guildId = _info.senderGuildId;
				guild.guildCode = _info.senderGuildCode;
				guild.guildName = _info.senderGuildName;
				_m_dGuilds[_info.senderId] = guild;
			}
			chatList.Add(_info);
			int limit = RefData.GeneralTable.Instance.ChatRowLimit;
			while (limit > 0 && chatList.Count > limit)
			{
				chatList.RemoveAt(0);
			}
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CHAT_ALL, _info);
			if (SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.isShow)
			{
				SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.RefreshMainChat();
			}
		}

		public List<ChatInfo> GetChatInfoList(ChatChannel _channel)
		{
			return chatList.FindAll(x => x.chatChannel == _channel);
		}

		public List<ChatInfo> GetRecentChatInfoList()
		{
			int start = System.Math.Max(0, chatList.Count - RecentCount);
			return chatList.GetRange(start, chatList.Count - start);
		}

		/// <summary>The guild of a player who spoke; an unknown player has none (guildId 0).</summary>
		public GuildSimpleInfo GetGuildSimpleInfo(long _uid)
		{
			GuildSimpleInfo info;
			return _m_dGuilds.TryGetValue(_uid, out info) ? info : new GuildSimpleInfo();
		}

		public bool IsBlockPlayer(long _uid)
		{
			return blockList.Contains(_uid);
		}

		/// <summary>Whether one more player can be blocked; when not, _showTip says so on screen.</summary>
		public bool CanBlock(bool _showTip)
		{
			if (blockList.Count < RefData.GeneralTable.Instance.BalckListLimit)
			{
				return true;
			}
			if (_showTip)
			{
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("BlockPlayerLimit"));
			}
			return false;
		}

		public void Recv_100_047_MarqueeNotice(GC2GS_100_047_MarqueeNotice _msg)
		{
			if (null != _msg.getInfo())
			{
				AddChatInfo(new ChatInfo(_msg.getInfo()));
			}
		}

		public void Recv_100_051_BannedChatNoticeRes(GC2GS_100_051_BannedChatNoticeRes _msg)
		{
			bannedEndTime = _msg.getBannedEndTime();
		}
	}
}
