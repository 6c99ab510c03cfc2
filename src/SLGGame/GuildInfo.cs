namespace SLGGame
{
	/// <summary>
	/// One guild as the client knows it: the player's own guild, a guild of the join list or a guild looked up by id.
	/// flagInfo is "frameMain:frameSub;colorMain:colorSub;iconMain:iconSub".
	/// </summary>
	public class GuildInfo
	{
		public long guildSid;
		public string guildName;
		public string guildCode;
		public int guildLevel;
		public int guildMember;
		public string guildLang;
		public long guildFightPower;
		public int occupyCity;
		public long presidentUid;
		public string presidentName;
		public GuildApplyMode applyMode;
		public string guildExternalAnnouce;
		public string guildInternalAnnouce;
		public long guildProsperity;
		public string flagInfo;
	}
}
