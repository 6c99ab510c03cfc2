/*
 * Hero card state: icon and frame sprites, hero unique ID, replay flag and rest time.
 */
namespace SLGGame
{
	public partial class GUIWndBattleHeroItem
	{
		private WCGGuiWndSprite heroIcon;
		private WCGGuiWndSprite heroFrame;
		private uint _herouniqueID;
		private bool _m_IsReplay;
		private int _restTime;
	}
}
