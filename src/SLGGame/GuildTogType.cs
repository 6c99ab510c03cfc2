/*
 * GuildTogType values: GuildInfo 0, GuildMember 1, GuildCity 2, GuildApply 3.
 */
namespace SLGGame
{
	public enum GuildTogType
	{
		GuildInfo = 0,
		GuildMember,
		GuildCity,
		GuildApply
	}

}
