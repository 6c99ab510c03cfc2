/*
 * Container of guild daily goal items, with no members of its own.
 */
using GarvaFen;

namespace SLGGame
{
	public class GUIMonoGuildDailyGoalsContainer : _TALUGUIMonoContainerWnd<GUIMonoGuildDailyGoalsItem>
	{
	}
}
