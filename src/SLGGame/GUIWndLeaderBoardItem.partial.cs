/*
 * Holds one leaderboard line's sprites, its guild flag, and the player or guild info it shows.
 */
namespace SLGGame
{
	public partial class GUIWndLeaderBoardItem
	{
		private WCGGuiWndSprite _m_sBg;
		private WCGGuiWndSprite _m_sRank;
		private WCGGuiWndSprite _m_sIcon;
		private GUIWndSubGuildFlag _m_wGuildFlag;
		private LeaderBoardPlayerInfo _m_vPlayerInfo;
		private LeaderBoardGuildInfo _m_vGuildInfo;
	}
}
