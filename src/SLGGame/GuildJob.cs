/*
 * Guild jobs valued from President 0 to Member 4 in declared order.
 */
namespace SLGGame
{
	public enum GuildJob
	{
		President = 0,
		VicePresident,
		Guardian,
		Elite,
		Member,
	}
}
