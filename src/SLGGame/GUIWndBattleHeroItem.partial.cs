namespace SLGGame
{
	public partial class GUIWndBattleHeroItem
	{
		private bool _m_IsReplay;
		private uint _herouniqueID;
		private int _restTime;
		private WCGGuiWndSprite heroIcon;
		private WCGGuiWndSprite heroFrame;
	}
}
