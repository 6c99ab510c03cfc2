/*
 * Holds one chat row's state: left and right entry views, plus preferred and translate heights.
 */
namespace SLGGame
{
	public partial class GUIWndChatItem
	{
		private GUIWndChatInfoItem _m_wLeftChatInfo;
		private GUIWndChatInfoItem _m_wRightChatInfo;
		private float _m_vPreferredHeight;
		private float _m_vTranslateHeight;
	}
}
