/*
 * Guild application states Apply, Applyed and Join, valued 0 to 2.
 */
namespace SLGGame
{
	public enum GuildApplyState
	{
		Apply = 0,
		Applyed,
		Join
	}
}
