/*
 * Keeps the arena opponent infos that the rank grid lists.
 */
using System.Collections.Generic;
using GC2GS;

namespace SLGGame
{
	public partial class GUIWndArenaRankGrid
	{
		private List<GC2GS_Arena1OpponestInfo> rankerList;
	}
}
