/*
 * Drop target state: its index, its team, and the move entry it refers to.
 */
namespace SLGGame
{
	public partial class GUITeamDropMeMono
	{
		private int index;
		private int team;
		private GUITeamDetailMoveMono gUITeamDetailMoveMono;
	}
}
