/*
 * A grid that reuses backpack items as its cells, adding nothing.
 */
using GarvaFen;

namespace SLGGame
{
	public class GUIMonoItemReceiveGrid : _TALUGUIMonoGridWnd<GUIMonoBackpackItem>
	{
	}
}
