/*
 * A grid of level reward items; it adds nothing to its base.
 */
using GarvaFen;

namespace SLGGame
{
	public class GUIMonoLevelRewardGrid : _TALUGUIMonoGridWnd<GUIMonoLevelRewardGridItem>
	{
	}
}
