/*
 * Holds the flag option list's item views.
 */
using System.Collections.Generic;

namespace SLGGame
{
	public partial class GUIWndGuildFlagContainer
	{
		private List<GUIWndGuildFlagContainerItem> guildFlagList;
	}
}
