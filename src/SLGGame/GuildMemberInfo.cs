namespace SLGGame
{
	/// <summary>
	/// A member of the player's own guild: the basic info plus the job (a lower job value ranks higher).
	/// </summary>
	public class GuildMemberInfo : GuildMemberBasicInfo
	{
		public GuildJob guildJob = GuildJob.Member;
	}
}
