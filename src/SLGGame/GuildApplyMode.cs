/*
 * Guild join modes: Free (0) or Apply (1).
 */
namespace SLGGame
{
	public enum GuildApplyMode
	{
		Free = 0,
		Apply
	}
}
