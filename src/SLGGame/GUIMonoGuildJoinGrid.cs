/*
 * A grid of guild list items; it adds nothing to its base.
 */
using GarvaFen;

namespace SLGGame
{
	public class GUIMonoGuildJoinGrid : _TALUGUIMonoGridWnd<GUIMonoGuildListItem>
	{
	}
}
