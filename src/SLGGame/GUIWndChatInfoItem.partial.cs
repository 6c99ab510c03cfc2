/*
 * Holds one chat entry's state: three sprites, its ChatInfo and a translate flag.
 */
namespace SLGGame
{
	public partial class GUIWndChatInfoItem
	{
		private WCGGuiWndSprite _m_vSprite;
		private WCGGuiWndSprite _m_vBoard;
		private WCGGuiWndSprite _m_vPlayer;
		private ChatInfo _m_vChatInfo;
		private bool _m_vCanTranslate;
	}
}
