/*
 * Holds the leaderboard window's state: the selected ranking type and rank, its grid and detail
 * sub-windows, and the player and guild lists.
 */
using System.Collections.Generic;

namespace SLGGame
{
	public partial class GUIWndLeaderBoard
	{
		private RankSystemType _m_vCurToggle;
		private int _m_vCurRank;
		private GUIWndLeaderBoardGrid _m_wGUIWndLeaderBoardGrid;
		private GUIWndLeaderBoardDetail _m_wLeaderBoardDetail;
		private List<LeaderBoardPlayerInfo> _m_lPlayList;
		private List<LeaderBoardGuildInfo> _m_lGuildList;
	}
}
