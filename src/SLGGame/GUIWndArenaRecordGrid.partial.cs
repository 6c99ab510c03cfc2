/*
 * Keeps the battle record infos that the arena record grid lists.
 */
using System.Collections.Generic;
using GC2GS;

namespace SLGGame
{
	public partial class GUIWndArenaRecordGrid
	{
		private List<GC2GS_ArenaBattleRecordInfo> recordList;
	}
}
