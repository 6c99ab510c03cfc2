namespace SLGGame
{
	/// <summary>
	/// A player as a battle report tells of them: name, guild code (empty: no guild) and VIP level.
	/// </summary>
	public class MailPlayerBaseInfo
	{
		public string Name;
		public string GuildCode;
		public int VipLvl;
	}
}
