using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// One hero cell of the team allocation grid.
	/// </summary>
	public class GUIMonoHeroGoForTeamAllocate : _TALUGUIMonoGridItem
	{
	}
}
