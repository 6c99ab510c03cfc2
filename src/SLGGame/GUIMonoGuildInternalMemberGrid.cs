/*
 * A grid of guild member items that adds nothing to its base.
 */
using GarvaFen;

namespace SLGGame
{
	public class GUIMonoGuildInternalMemberGrid : _TALUGUIMonoGridWnd<GUIMonoGuildMemberItem>
	{
	}
}
