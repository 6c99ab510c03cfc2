namespace SLGGame
{
	/// <summary>
	/// One row of a guild ranking: the guild, the ranked value and the rank (1 is first).
	/// </summary>
	public class LeaderBoardGuildInfo
	{
		public long guildSid;
		public string guildCode;
		public string guildName;
		public string flagInfo;
		public int guildLevel;
		public long guildProsperity;
		public long value;
		public int rank;
	}
}
