using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// One astrology skill cell of a team's astrology grid.
	/// </summary>
	public class GUIMonoAstrologyTeamItem : _AALBasicUIWndMono
	{
	}
}
