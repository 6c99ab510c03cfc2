using System;

namespace SLGGame
{
	public partial class GUIWndChatEmojiItem
	{
		/// <summary>Told the item index and the emoji's texture ids when the emoji is picked.</summary>
		public Action<int, int, int> _m_dClickItemDelegate;
		private WCGGuiWndSprite _m_wIcon;
		private int _m_wMainID;
		private int _m_wSubID;
	}
}
