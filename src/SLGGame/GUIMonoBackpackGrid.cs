/*
 * Grid of backpack items; it adds nothing to the generic grid base.
 */
using GarvaFen;

namespace SLGGame
{
	public class GUIMonoBackpackGrid : _TALUGUIMonoGridWnd<GUIMonoBackpackItem>
	{
	}
}
