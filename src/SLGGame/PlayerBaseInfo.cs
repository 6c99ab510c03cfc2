namespace SLGGame
{
	/// <summary>
	/// Another player as the server tells of them: who, how strong, and their guild (guildId 0: none).
	/// </summary>
	public class PlayerBaseInfo
	{
		public long uid;
		public string name;
		public int level;
		public int vipLevel;
		public int icon;
		public long power;
		public int militaryRank;
		public long guildId;
		public string guildName;
		public string guildCode;
	}
}
