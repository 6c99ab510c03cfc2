/*
 * A grid of GUIMonoBackpackItem entries, taking all its behaviour from _TALUGUIMonoGridWnd.
 */
using GarvaFen;

namespace SLGGame
{
	public class GuiMonoApparatusUpgradeGird : _TALUGUIMonoGridWnd<GUIMonoBackpackItem>
	{
	}
}
