/*
 * Sprite wrappers for the head, rank and background, plus the ranker's uid.
 */
namespace SLGGame
{
	public partial class GUIWndArenaRankGridItem
	{
		private WCGGuiWndSprite headIcon;
		private WCGGuiWndSprite rankImg;
		private WCGGuiWndSprite bgImg;
		private long uid;
	}
}
