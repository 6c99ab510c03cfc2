namespace SLGGame
{
	/// <summary>
	/// The guild a player belongs to, as chat and the player view show it; guildId 0 means none.
	/// </summary>
	public class GuildSimpleInfo
	{
		public long guildId;
		public string guildCode;
		public string guildName;
	}
}
