namespace SLGGame
{
	/// <summary>
	/// A guild of the join list; isApplyed says the player has already asked to join it.
	/// </summary>
	public class GuildApplyInfo : GuildInfo
	{
		public bool isApplyed;
	}
}
