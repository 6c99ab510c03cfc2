/*
 * Field of the territory lock challenge window: its CityMap table row.
 */
using SLGGame.RefData;

namespace SLGGame
{
	public partial class GuiWndTerritoryLockChallenge
	{
		private CityMap refdata;
	}
}
