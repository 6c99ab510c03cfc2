/*
 * Grid item for a blocked player in chat, with no fields of its own.
 */
using GarvaFen;

namespace SLGGame
{
	public class GUIMonoChatBlockPlayerItem : _TALUGUIMonoGridItem
	{
	}
}
