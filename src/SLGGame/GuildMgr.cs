using System;
using System.Collections.Generic;
using System.Linq;

namespace SLGGame
{
	/// <summary>
	/// The player's guild: its info, the player's own member entry, the member, join, help and city lists and the daily goals.
	/// The guild server messages (010) change it through the Recv_ methods (GuildMgr.Recv.cs); the Send_ methods ask the server.
	/// </summary>
	public partial class GuildMgr : Singleton<GuildMgr>
	{
		public GuildInfo guildInfo = new GuildInfo();
		public GuildMemberInfo memberInfo = new GuildMemberInfo();
		public Dictionary<long, GuildMemberInfo> memberList = new Dictionary<long, GuildMemberInfo>();
		public List<GuildApplyInfo> guildJoinList = new List<GuildApplyInfo>();
		public Dictionary<long, GuildMemberBasicInfo> guildApplyMemberList = new Dictionary<long, GuildMemberBasicInfo>();
		public Dictionary<int, GuildTask> guildTaskDic = new Dictionary<int, GuildTask>();
		public Dictionary<long, GuildCityInfo> guildWorldCityInfoDic = new Dictionary<long, GuildCityInfo>();
		public List<int> guildOccupyCity = new List<int>();
		/// <summary>Help requests of other members the player can still answer, by help id.</summary>
		public Dictionary<long, GuildHelpInfo> guildHelpOtherAcce = new Dictionary<long, GuildHelpInfo>();

		public Action<Dictionary<long, GuildMemberInfo>> GetGuildMemberInfoCB;

		public bool IsGuildMember()
		{
			return null != guildInfo && guildInfo.guildSid != 0;
		}

		public bool IsPresident()
		{
			return IsGuildMember() && memberInfo.guildJob == GuildJob.President;
		}

		public bool IsPresidentAndVice()
		{
			return IsGuildMember() && memberInfo.guildJob <= GuildJob.VicePresident;
		}

		public string GetGuildApplyModeStr(GuildApplyMode _mode)
		{
			return SLGLanguageSqlite.instance.GetLanguage(StringUtil.StringBuild("GuildApplyMode_", _mode.ToString()));
		}

		/// <summary>Highest level first, then the table order of the cities.</summary>
		public void SortedGuildCity(ref Dictionary<long, GuildCityInfo> _dic)
		{
			_dic = _dic.OrderByDescending(x => x.Value.level).ThenBy(x => x.Value.refData.Id).ToDictionary(x => x.Key, x => x.Value);
		}

		/// <summary>Strongest member first.</summary>
		public void DictionaryRankSort(Dictionary<long, GuildMemberInfo> _dic)
		{
			_resort(_dic, _dic.Values.OrderByDescending(x => x.fightPoewr).ThenBy(x => x.guildJob));
		}

		/// <summary>Highest job first (president), then the strongest.</summary>
		public void DictionaryJobSort(Dictionary<long, GuildMemberInfo> _dic)
		{
			_resort(_dic, _dic.Values.OrderBy(x => x.guildJob).ThenByDescending(x => x.fightPoewr));
		}

		private static void _resort(Dictionary<long, GuildMemberInfo> _dic, IEnumerable<GuildMemberInfo> _order)
		{
			List<GuildMemberInfo> list = _order.ToList();
			_dic.Clear();
			for (int i = 0; i < list.Count; i++)
			{
				_dic[list[i].uid] = list[i];
			}
		}

		/// <summary>Leaves the guild state as a player without a guild has it.</summary>
		public void ClearGuild()
		{
			guildInfo = new GuildInfo();
			memberInfo = new GuildMemberInfo();
			memberList.Clear();
			guildApplyMemberList.Clear();
			guildTaskDic.Clear();
			guildWorldCityInfoDic.Clear();
			guildOccupyCity.Clear();
			guildHelpOtherAcce.Clear();
		}
	}
}
