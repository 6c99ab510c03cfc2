/*
 * A grid of hero upgrade items; it adds nothing to its base.
 */
using GarvaFen;

namespace SLGGame
{
	public class GUIMonoHeroUpgradeGrid : _TALUGUIMonoGridWnd<GUIMonoHeroUpgradeGridItem>
	{
	}
}
