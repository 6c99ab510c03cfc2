/*
 * Keeps the client's copy of the player's guild and fills it from guild server replies, while the
 * Send_ methods build requests and pass them to the game server listener. Each Recv_ method turns
 * message data, through the _to helpers, into GuildInfo, GuildMemberInfo, GuildCityInfo or
 * GuildHelpInfo objects and updates the shared lists and dictionaries. Most then post an
 * SlgMsgType event so windows can redraw. Several handlers reset guildMember or occupyCity from
 * collection counts after changing them. ClearGuild runs when the player is kicked or a guild id
 * of 0 arrives; it resets everything except the join and invite lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GC2GS;
using GC2GS.p010_GuildOp;

namespace SLGGame
{
	/// <summary>
	/// The player's guild: its info, the player's own member entry, the member, join, help and city lists and the daily goals.
	/// The guild server messages (010) change it through the Recv_ methods and tell the windows; the Send_ methods ask the server.
	/// </summary>
	public class GuildMgr : Singleton<GuildMgr>
	{
		/// <summary>
		/// A guildSid of 0 means no guild. ClearGuild swaps in a fresh object, so a reference kept
		/// elsewhere stops following updates.
		/// </summary>
		public GuildInfo guildInfo = new GuildInfo();
		/// <summary>
		/// Once _setMember meets the player's uid, this points at that same entry inside
		/// memberList, so an edit to either is seen in both. Until then, and after ClearGuild, it
		/// is a separate blank object.
		/// </summary>
		public GuildMemberInfo memberInfo = new GuildMemberInfo();
		/// <summary>
		/// Members keyed by uid. The sort methods rebuild it so that enumeration follows the chosen
		/// order.
		/// </summary>
		public Dictionary<long, GuildMemberInfo> memberList = new Dictionary<long, GuildMemberInfo>();
		/// <summary>
		/// Guilds from search pages, in arrival order; isApplyed is set by the apply and refusal
		/// replies.
		/// </summary>
		public List<GuildApplyInfo> guildJoinList = new List<GuildApplyInfo>();
		/// <summary>Guilds that invited the player.</summary>
		public List<GuildApplyInfo> guildInviteList = new List<GuildApplyInfo>();
		/// <summary>
		/// Applicants to the player's guild, by uid. Recv_010_028 adds them, Recv_010_025 and
		/// Recv_010_029 remove them, and Recv_010_030 and Recv_010_031 empty the whole list.
		/// </summary>
		public Dictionary<long, GuildMemberBasicInfo> guildApplyMemberList = new Dictionary<long, GuildMemberBasicInfo>();
		/// <summary>
		/// Daily goals by task id, rebuilt as a whole by Recv_010_061.
		/// </summary>
		public Dictionary<int, GuildTask> guildTaskDic = new Dictionary<int, GuildTask>();
		/// <summary>
		/// Owned cities by city id, kept in step with guildOccupyCity by the city handlers.
		/// </summary>
		public Dictionary<long, GuildCityInfo> guildWorldCityInfoDic = new Dictionary<long, GuildCityInfo>();
		/// <summary>
		/// Owned city ids in arrival order; its count is copied into guildInfo.occupyCity.
		/// </summary>
		public List<int> guildOccupyCity = new List<int>();
		/// <summary>Help requests of other members the player can still answer, by help id.</summary>
		public Dictionary<long, GuildHelpInfo> guildHelpOtherAcce = new Dictionary<long, GuildHelpInfo>();

		/// <summary>
		/// Called with memberList once the full member list arrives; when it is null, the list is
		/// stored without anyone being told.
		/// </summary>
		public Action<Dictionary<long, GuildMemberInfo>> GetGuildMemberInfoCB;

		public bool IsGuildMember()
		{
			// The null check covers guildInfo being set to null from outside, since the field is
			// public.
			return null != guildInfo && guildInfo.guildSid != 0;
		}

		public bool IsPresident()
		{
			return IsGuildMember() && memberInfo.guildJob == GuildJob.President;
		}

		public bool IsPresidentAndVice()
		{
			// Any job whose value is at or below VicePresident's passes; with lower values ranking
			// higher, this takes in the top jobs.
			return IsGuildMember() && memberInfo.guildJob <= GuildJob.VicePresident;
		}

		public string GetGuildApplyModeStr(GuildApplyMode _mode)
		{
			// The language key is "GuildApplyMode_" followed by the enum member's name, so
			// renaming a member changes which text is found.
			return SLGLanguageSqlite.instance.GetLanguage(StringUtil.StringBuild("GuildApplyMode_", _mode.ToString()));
		}

		/// <summary>Highest level first, then the table order of the cities.</summary>
		public void SortedGuildCity(ref Dictionary<long, GuildCityInfo> _dic)
		{
			// ToDictionary builds a new dictionary in sorted order, so the argument is taken by
			// ref and the caller's variable is replaced. Example: levels 3, 5, 5 with ids 9, 4, 2
			// come out as (5, 2), (5, 4), (3, 9).
			_dic = _dic.OrderByDescending(x => x.Value.level).ThenBy(x => x.Value.refData.Id).ToDictionary(x => x.Key, x => x.Value);
		}

		/// <summary>Strongest member first.</summary>
		public void DictionaryRankSort(Dictionary<long, GuildMemberInfo> _dic)
		{
			// Members with equal power are ordered by the lower job value first.
			_resort(_dic, _dic.Values.OrderByDescending(x => x.fightPoewr).ThenBy(x => x.guildJob));
		}

		/// <summary>Highest job first (president), then the strongest.</summary>
		public void DictionaryJobSort(Dictionary<long, GuildMemberInfo> _dic)
		{
			// Example: job values 2, 0, 2 with power 900, 100, 1200 come out as job 0, then job 2
			// with 1200, then job 2 with 900.
			_resort(_dic, _dic.Values.OrderBy(x => x.guildJob).ThenByDescending(x => x.fightPoewr));
		}

		private static void _resort(Dictionary<long, GuildMemberInfo> _dic, IEnumerable<GuildMemberInfo> _order)
		{
			// The LINQ ordering reads _dic lazily, so it must be made into a list before
			// _dic.Clear empties its source; without this, the result would be empty.
			List<GuildMemberInfo> list = _order.ToList();
			_dic.Clear();
			for (int i = 0; i < list.Count; i++)
			{
				// The same objects are put back in sorted order, so memberInfo and other
				// references stay valid.
				_dic[list[i].uid] = list[i];
			}
		}

		/// <summary>Leaves the guild state as a player without a guild has it.</summary>
		public void ClearGuild()
		{
			// New objects are used rather than field resets, so a window still holding the old
			// guildInfo or memberInfo keeps the old values.
			guildInfo = new GuildInfo();
			memberInfo = new GuildMemberInfo();
			memberList.Clear();
			guildApplyMemberList.Clear();
			guildTaskDic.Clear();
			guildWorldCityInfoDic.Clear();
			guildOccupyCity.Clear();
			guildHelpOtherAcce.Clear();
		}

		private static bool _isSelf(long _uid)
		{
			return _uid == Singleton<CharacterMgr>.instance.PlayerId;
		}

		private static GuildMemberInfo _toMember(GC2GS_GuildMemberInfo _info, GuildMemberInfo _member)
		{
			// The fields are written into the passed object, which is returned, so existing
			// references such as memberInfo see the new values.
			_member.uid = _info.getUid();
			_member.name = _info.getName();
			_member.level = _info.getLevel();
			_member.icon = _info.getIcon();
			_member.fightPoewr = _info.getPower();
			_member.guildJob = (GuildJob)_info.getGuildJob();
			_member.lastOnlineTime = _info.getLastOnlineTime();
			_member.serverId = _info.getServerId();
			_member.cityPosX = _info.getCityX();
			_member.cityPosY = _info.getCityY();
			return _member;
		}

		private static GuildInfo _toGuild(GC2GS_GuildInfo _info, GuildInfo _guild)
		{
			// Only these fields are written. guildFightPower, occupyCity, presidentUid and
			// presidentName keep whatever they held.
			_guild.guildSid = _info.getGuildId();
			_guild.guildName = _info.getGuildName();
			_guild.guildCode = _info.getGuildCode();
			_guild.guildLevel = _info.getGuildLevel();
			_guild.guildProsperity = _info.getGuildProsperity();
			_guild.applyMode = (GuildApplyMode)_info.getApplyMode();
			_guild.flagInfo = _info.getFlagInfo();
			// The language is stored as a "GuildLanguage_" key, not as the raw value from the
			// message.
			_guild.guildLang = StringUtil.StringBuild("GuildLanguage_", _info.getLanguage());
			_guild.guildMember = _info.getMemberCount();
			_guild.guildExternalAnnouce = _info.getExternalAnnounce();
			_guild.guildInternalAnnouce = _info.getInternalAnnounce();
			return _guild;
		}

		private GuildCityInfo _toCity(GC2GS_GuildCityInfo _info)
		{
			GuildCityInfo city = new GuildCityInfo();
			city.sid = _info.getCityId();
			// The table row must be set first, because SetLevel reads refData.CityType to find the
			// level row.
			city.refData = RefData.GrandMapCityTable.GrandMapCitysByKey(_info.getCityId());
			city.SetLevel(_info.getLevel());
			city.isAbandoning = _info.getIsAbandoning();
			return city;
		}

		private void _setMember(GC2GS_GuildMemberInfo _info)
		{
			GuildMemberInfo member;
			// An existing entry is updated in place, so references to it stay the same object; an
			// unknown uid gets a new entry.
			if (!memberList.TryGetValue(_info.getUid(), out member))
			{
				member = new GuildMemberInfo();
				memberList[_info.getUid()] = member;
			}
			_toMember(_info, member);
			if (_isSelf(member.uid))
			{
				// When the entry is the player's own, memberInfo is pointed at it, so a job change
				// reaches IsPresident.
				memberInfo = member;
			}
		}

		private static GuildHelpInfo _toHelp(GC2GS_GuildHelpInfo _info)
		{
			GuildHelpInfo help = new GuildHelpInfo();
			help.helpId = _info.getHelpId();
			help.uid = _info.getUid();
			help.name = _info.getName();
			help.helpType = _info.getHelpType();
			help.helpCount = _info.getHelpCount();
			help.helpMax = _info.getHelpMax();
			return help;
		}

		/// <summary>Keeps a request the player can still answer: another member's, not yet full.</summary>
		private void _setHelp(GuildHelpInfo _help)
		{
			// The player's own requests and full ones are dropped. For example, helpCount 5 of
			// helpMax 5 is removed, while 4 of 5 is kept or replaced.
			if (_isSelf(_help.uid) || _help.helpCount >= _help.helpMax)
			{
				guildHelpOtherAcce.Remove(_help.helpId);
				return;
			}
			guildHelpOtherAcce[_help.helpId] = _help;
		}

		/// <summary>A search's guilds: the first page replaces the join list, a later one adds to it.</summary>
		public void Recv_010_002_GuildListRes(GC2GS_010_002_GuildListRes _msg)
		{
			// Page 0 starts a fresh list; any other page is appended after the guilds already
			// held.
			if (_msg.getPage() == 0)
			{
				guildJoinList.Clear();
			}
			for (int i = 0; i < _msg.getGuildList().Count; i++)
			{
				GC2GS_GuildJoinInfo info = _msg.getGuildList()[i];
				GuildApplyInfo guild = (GuildApplyInfo)_toGuild(info.getGuildInfo(), new GuildApplyInfo());
				guild.guildFightPower = info.getPower();
				guild.occupyCity = info.getOccupyCity();
				guild.isApplyed = info.getIsApplyed();
				guildJoinList.Add(guild);
			}
			SlgMsgBool append = new SlgMsgBool();
			// The event carries true for a later page, so a listener can tell an append from a
			// reload.
			append.value = _msg.getPage() > 0;
			SlgMsgSend.SendMsg(SlgMsgType.GUILD_UPDATE_JOIN, append);
		}

		/// <summary>The player's application waits for the guild's leaders (a guild that takes all sends the guild itself, 040).</summary>
		public void Recv_010_003_GuildApplyRes(GC2GS_010_003_GuildApplyRes _msg)
		{
			for (int i = 0; i < guildJoinList.Count; i++)
			{
				// No break: every entry with the guild id is marked.
				if (guildJoinList[i].guildSid == _msg.getGuildId())
				{
					guildJoinList[i].isApplyed = true;
				}
			}
			// Sent without setting value, unlike the page reply.
			SlgMsgSend.SendMsg(SlgMsgType.GUILD_UPDATE_JOIN, new SlgMsgBool());
		}

		/// <summary>The whole member list, handed to the window that asked for it.</summary>
		public void Recv_010_010_GuildMemberInfoListRes(GC2GS_010_010_GuildMemberInfoListRes _msg)
		{
			// Clearing first drops members missing from the reply, and _setMember then creates a
			// new object for every uid.
			memberList.Clear();
			for (int i = 0; i < _msg.getMemberList().Count; i++)
			{
				_setMember(_msg.getMemberList()[i]);
			}
			// The member count is taken from the list itself rather than from the message.
			guildInfo.guildMember = memberList.Count;
			if (null != GetGuildMemberInfoCB)
			{
				GetGuildMemberInfoCB(memberList);
			}
		}

		public void Recv_010_020_GuildExternalAnnouceUpdateRes(GC2GS_010_020_GuildExternalAnnouceUpdateRes _msg)
		{
			guildInfo.guildExternalAnnouce = _msg.getAnnounce();
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_EXTERAL_ANN);
		}

		public void Recv_010_021_GuildInternalAnnouceUpdateRes(GC2GS_010_021_GuildInternalAnnouceUpdateRes _msg)
		{
			guildInfo.guildInternalAnnouce = _msg.getAnnounce();
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_INTERAL_ANN);
		}

		public void Recv_010_022_GuildMemberInfoUpdateRes(GC2GS_010_022_GuildMemberInfoUpdateRes _msg)
		{
			// Updates or adds the member in place; when it is the player, memberInfo follows the
			// change.
			_setMember(_msg.getMemberInfo());
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_JOB_CHANGE);
		}

		public void Recv_010_023_GuildLevelUpdateRes(GC2GS_010_023_GuildLevelUpdateRes _msg)
		{
			// A reply that is not a success leaves the stored level as it was.
			if (_msg.getResultCode() != (int)GuildResEnum.Success)
			{
				return;
			}
			guildInfo.guildLevel = _msg.getGuildLevel();
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_TITLE);
		}

		public void Recv_010_024_GuildMemberInviteAddRes(GC2GS_010_024_GuildMemberInviteAddRes _msg)
		{
			if (_msg.getResultCode() != (int)GuildResEnum.Success)
			{
				return;
			}
			// Any older invite from the same guild is removed, so at most one invite per guild id
			// is kept, and the newest goes last.
			guildInviteList.RemoveAll(x => x.guildSid == _msg.getGuildId());
			GuildApplyInfo invite = new GuildApplyInfo();
			invite.guildSid = _msg.getGuildId();
			invite.guildName = _msg.getGuildName();
			invite.guildCode = _msg.getGuildCode();
			// The inviter's name is kept in the presidentName field.
			invite.presidentName = _msg.getInviterName();
			guildInviteList.Add(invite);
			SlgMsgSend.SendMsg(SlgMsgType.GUILD_INVITE, invite);
		}

		public void Recv_010_025_GuildMemberAddRes(GC2GS_010_025_GuildMemberAddRes _msg)
		{
			if (_msg.getResultCode() != (int)GuildResEnum.Success)
			{
				return;
			}
			_setMember(_msg.getMemberInfo());
			// The new member is taken off the applicant list.
			guildApplyMemberList.Remove(_msg.getMemberInfo().getUid());
			guildInfo.guildMember = memberList.Count;
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_MEMBER_LIST);
		}

		public void Recv_010_026_GuildLangUpdateRes(GC2GS_010_026_GuildLangUpdateRes _msg)
		{
			guildInfo.guildLang = StringUtil.StringBuild("GuildLanguage_", _msg.getLanguage());
		}

		public void Recv_010_028_GuildPresidentApplyAddRes(GC2GS_010_028_GuildPresidentApplyAddRes _msg)
		{
			// A failed reply, or one with no applicant data, changes nothing and posts no event.
			if (_msg.getResultCode() != (int)GuildResEnum.Success || null == _msg.getApplyInfo())
			{
				return;
			}
			GC2GS_GuildApplyInfo info = _msg.getApplyInfo();
			GuildMemberBasicInfo apply = new GuildMemberBasicInfo();
			apply.uid = info.getUid();
			apply.name = info.getName();
			apply.level = info.getLevel();
			apply.icon = info.getIcon();
			apply.fightPoewr = info.getPower();
			// Keyed by uid, so a repeated application replaces the earlier entry.
			guildApplyMemberList[apply.uid] = apply;
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_APPLY_MEMBER_LIST);
		}

		public void Recv_010_029_GuildPresidentApplyDelRes(GC2GS_010_029_GuildPresidentApplyDelRes _msg)
		{
			// The event is posted only when an applicant was actually removed.
			if (guildApplyMemberList.Remove(_msg.getUid()))
			{
				SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_APPLY_MEMBER_LIST);
			}
		}

		/// <summary>Every applicant was taken in; they arrive as members one by one (025).</summary>
		public void Recv_010_030_GuildPresidentOneKeyAgreeRes(GC2GS_010_030_GuildPresidentOneKeyAgreeRes _msg)
		{
			guildApplyMemberList.Clear();
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_APPLY_MEMBER_LIST);
		}

		public void Recv_010_031_GuildPresidentOneKeyRefuseRes(GC2GS_010_031_GuildPresidentOneKeyRefuseRes _msg)
		{
			guildApplyMemberList.Clear();
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_APPLY_MEMBER_LIST);
		}

		/// <summary>A member left by the president's hand; when it is the player, the player has no guild any more.</summary>
		public void Recv_010_032_GuildPresidentKickRes(GC2GS_010_032_GuildPresidentKickRes _msg)
		{
			// When the player is the one kicked, the whole guild state is cleared instead of
			// removing one member.
			if (_isSelf(_msg.getUid()))
			{
				ClearGuild();
				SlgMsgSend.SendMsg(SlgMsgType.GUILD_EXIT);
				return;
			}
			memberList.Remove(_msg.getUid());
			guildInfo.guildMember = memberList.Count;
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_MEMBER_LIST);
		}

		public void Recv_010_033_GuildHelpListRes(GC2GS_010_033_GuildHelpListRes _msg)
		{
			// Cleared and refilled so requests the server no longer lists disappear; _setHelp then
			// filters each one.
			guildHelpOtherAcce.Clear();
			if (null != _msg.getHelpList())
			{
				for (int i = 0; i < _msg.getHelpList().Count; i++)
				{
					_setHelp(_toHelp(_msg.getHelpList()[i]));
				}
			}
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_HELP_LIST);
		}

		public void Recv_010_034_GuildHelpOtherRes(GC2GS_010_034_GuildHelpOtherRes _msg)
		{
			// The request the player just helped with can no longer be answered, so it is removed.
			guildHelpOtherAcce.Remove(_msg.getHelpId());
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_HELP_LIST);
		}

		public void Recv_010_035_GuildOneKeyHelpRes(GC2GS_010_035_GuildOneKeyHelpRes _msg)
		{
			// One-key help answers all of them, so the whole list is emptied.
			guildHelpOtherAcce.Clear();
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_HELP_LIST);
		}

		public void Recv_010_036_GuildHelpUpdateRes(GC2GS_010_036_GuildHelpUpdateRes _msg)
		{
			if (null != _msg.getHelpInfo())
			{
				_setHelp(_toHelp(_msg.getHelpInfo()));
				SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_HELP_LIST);
			}
		}

		public void Recv_010_037_GuildHelpDelRes(GC2GS_010_037_GuildHelpDelRes _msg)
		{
			guildHelpOtherAcce.Remove(_msg.getHelpId());
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_HELP_LIST);
		}

		/// <summary>A guild turned the player's application down: it can be asked again.</summary>
		public void Recv_010_039_GuildMemberApplyRefusedRes(GC2GS_010_039_GuildMemberApplyRefusedRes _msg)
		{
			for (int i = 0; i < guildJoinList.Count; i++)
			{
				if (guildJoinList[i].guildSid == _msg.getGuildId())
				{
					guildJoinList[i].isApplyed = false;
				}
			}
			SlgMsgSend.SendMsg(SlgMsgType.GUILD_UPDATE_JOIN, new SlgMsgBool());
		}

		/// <summary>The player's guild as the server holds it; a guild id of 0 means the player has none.</summary>
		public void Recv_010_040_GuildInfoUpdateRes(GC2GS_010_040_GuildInfoUpdateRes _msg)
		{
			GC2GS_GuildInfo info = _msg.getGuildInfo();
			// A missing guild or a guild id of 0 means the player has no guild.
			if (null == info || info.getGuildId() == 0)
			{
				ClearGuild();
				SlgMsgSend.SendMsg(SlgMsgType.GUILD_EXIT);
				return;
			}
			// This must be read before _toGuild overwrites guildSid. Example: a stored id of 0 and
			// an incoming 123 posts GUILD_ENTER, while 123 again does not.
			bool enter = guildInfo.guildSid != info.getGuildId();
			_toGuild(info, guildInfo);
			if (enter)
			{
				SlgMsgSend.SendMsg(SlgMsgType.GUILD_ENTER);
			}
			// Posted on every update with a guild, whether or not the apply mode changed.
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_APPLY_MODE);
		}

		public void Recv_010_041_GuildOwnCityListRes(GC2GS_010_041_GuildOwnCityListRes _msg)
		{
			// Both city collections are emptied together and refilled from the reply, so they stay
			// in step.
			guildWorldCityInfoDic.Clear();
			guildOccupyCity.Clear();
			if (null != _msg.getCityList())
			{
				for (int i = 0; i < _msg.getCityList().Count; i++)
				{
					GuildCityInfo city = _toCity(_msg.getCityList()[i]);
					guildWorldCityInfoDic[city.sid] = city;
					guildOccupyCity.Add(city.sid);
				}
			}
			// For example, 3 cities in the reply set occupyCity to 3.
			guildInfo.occupyCity = guildOccupyCity.Count;
			SlgMsgSend.SendMsg(SlgMsgType.GUILD_UPDATE_CITY_UPGRADE);
		}

		public void Recv_010_042_GuildAbandonOwnCityRes(GC2GS_010_042_GuildAbandonOwnCityRes _msg)
		{
			GuildCityInfo city;
			if (guildWorldCityInfoDic.TryGetValue(_msg.getCityId(), out city))
			{
				// A city id not held is ignored without an event.
				city.isAbandoning = _msg.getIsAbandoning();
				SlgMsgSend.SendMsg(SlgMsgType.GUILD_UPDATE_CITY_UPGRADE);
			}
		}

		public void Recv_010_046_GuildOwnCityAddRes(GC2GS_010_046_GuildOwnCityAddRes _msg)
		{
			if (null == _msg.getCityInfo())
			{
				return;
			}
			GuildCityInfo city = _toCity(_msg.getCityInfo());
			guildWorldCityInfoDic[city.sid] = city;
			// The id is added only once. For example, receiving city 7 twice keeps one 7 and
			// leaves the count at 1.
			if (!guildOccupyCity.Contains(city.sid))
			{
				guildOccupyCity.Add(city.sid);
			}
			guildInfo.occupyCity = guildOccupyCity.Count;
			SlgMsgSend.SendMsg(SlgMsgType.GUILD_UPDATE_CITY_UPGRADE);
		}

		public void Recv_010_048_GuildOwnCityDelRes(GC2GS_010_048_GuildOwnCityDelRes _msg)
		{
			// The city is taken out of both collections so they stay in step.
			guildWorldCityInfoDic.Remove(_msg.getCityId());
			guildOccupyCity.Remove(_msg.getCityId());
			guildInfo.occupyCity = guildOccupyCity.Count;
			SlgMsgSend.SendMsg(SlgMsgType.GUILD_UPDATE_CITY_UPGRADE);
		}

		/// <summary>A failed level-up leaves the city as it was.</summary>
		public void Recv_010_049_GuildCityLevelUpRes(GC2GS_010_049_GuildCityLevelUpRes _msg)
		{
			GuildCityInfo city;
			// A failure, or a city not held, returns before any change.
			if (_msg.getResultCode() != (int)GuildResEnum.Success || !guildWorldCityInfoDic.TryGetValue(_msg.getCityId(), out city))
			{
				return;
			}
			// SetLevel also replaces refDataLevel with the new level's row.
			city.SetLevel(_msg.getLevel());
			SlgMsgSend.SendMsg(SlgMsgType.GUILD_UPDATE_CITY_UPGRADE);
		}

		public void Recv_010_051_GuildProsperityUpdateRes(GC2GS_010_051_GuildProsperityUpdateRes _msg)
		{
			guildInfo.guildProsperity = _msg.getProsperity();
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_PROSPERITY);
		}

		public void Recv_010_061_GuildGoalInfoRes(GC2GS_010_061_GuildGoalInfoRes _msg)
		{
			// The goals are rebuilt as a whole from the reply.
			guildTaskDic.Clear();
			for (int i = 0; i < _msg.getTaskList().Count; i++)
			{
				GC2GS_GuildTaskInfo info = _msg.getTaskList()[i];
				GuildTask task = new GuildTask();
				task.taskId = info.getTaskId();
				task.progress = info.getProgress();
				// The target and reward state lists are copied from the message into the new task.
				task.targets.AddRange(info.getTargetList());
				task.rewardState.AddRange(info.getRewardStateList());
				guildTaskDic[task.taskId] = task;
			}
			SlgMsgSend.SendMsg(SlgMsgType.GUILD_UPDATE_DAILYTASK);
		}

		private static void _send(ALBasicProtocolPack._IALProtocolStructure _mes)
		{
			// Every Send_ method goes through this one listener call.
			WCGGSClientListener.instance.sendMesByLog(_mes);
		}

		/// <summary>
		/// The reply's page number decides whether Recv_010_002 replaces or extends guildJoinList.
		/// </summary>
		public void Send_GCWriter_010_002_GuildList(int _page, string _name, string _lang, bool _onlyFree)
		{
			_send(GCWriter_010_002_GuildList.make_010_002_GuildList(_page, _name, _lang, _onlyFree));
		}

		public void Send_GCWriter_010_003_GuildApply(long _guildId)
		{
			_send(GCWriter_010_003_GuildApply.make_010_003_GuildApply(_guildId));
		}

		public void Send_GCWriter_010_009_GuildPresidentInvite(long _uid)
		{
			_send(GCWriter_010_009_GuildPresidentInvite.make_010_009_GuildPresidentInvite(_uid));
		}

		public void Send_GCWriter_010_010_GuildMemberInfoList()
		{
			// GetGuildMemberInfoCB is read when Recv_010_010 runs, so it has to be set beforehand
			// to receive the list.
			_send(GCWriter_010_010_GuildMemberInfoList.make_010_010_GuildMemberInfoList());
		}

		public void Send_GCWriter_010_016_GuildApplyModeUpdate(int _mode)
		{
			_send(GCWriter_010_016_GuildApplyModeUpdate.make_010_016_GuildApplyModeUpdate(_mode));
		}

		public void Send_GCWriter_010_017_GuildNameUpdate(string _name)
		{
			_send(GCWriter_010_017_GuildNameUpdate.make_010_017_GuildNameUpdate(_name));
		}

		public void Send_GCWriter_010_018_GuildCodeUpdate(string _code)
		{
			_send(GCWriter_010_018_GuildCodeUpdate.make_010_018_GuildCodeUpdate(_code));
		}

		public void Send_GCWriter_010_019_GuildFlagInfoUpdate(string _flag)
		{
			// The flag string takes the same form as guildInfo.flagInfo.
			_send(GCWriter_010_019_GuildFlagInfoUpdate.make_010_019_GuildFlagInfoUpdate(_flag));
		}

		public void Send_GCWriter_010_032_GuildPresidentKick(long _uid)
		{
			_send(GCWriter_010_032_GuildPresidentKick.make_010_032_GuildPresidentKick(_uid));
		}

		public void Send_GCWriter_010_033_GuildHelpList()
		{
			_send(GCWriter_010_033_GuildHelpList.make_010_033_GuildHelpList());
		}

		public void Send_GCWriter_010_035_GuildOneKeyHelp()
		{
			_send(GCWriter_010_035_GuildOneKeyHelp.make_010_035_GuildOneKeyHelp());
		}

		public void Send_GCWriter_010_038_GuildRequestHelp(int _helpType, int _targetId, int _refId)
		{
			_send(GCWriter_010_038_GuildRequestHelp.make_010_038_GuildRequestHelp(_helpType, _targetId, _refId));
		}

		public void Send_GCWriter_010_061_GuildGoalInfo()
		{
			_send(GCWriter_010_061_GuildGoalInfo.make_010_061_GuildGoalInfo());
		}

		public void Send_GCWriter_010_062_GuildGoalFetch()
		{
			_send(GCWriter_010_062_GuildGoalFetch.make_010_062_GuildGoalFetch());
		}

		public void Send_GCWriter_010_069_GuildInfo(long _uid)
		{
			_send(GCWriter_010_069_GuildInfo.make_010_069_GuildInfo(_uid));
		}
	}
}
