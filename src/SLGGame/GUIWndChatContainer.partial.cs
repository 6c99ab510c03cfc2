/*
 * Holds the chat container's state: a list of chat records and a list of row views.
 */
using System.Collections.Generic;

namespace SLGGame
{
	public partial class GUIWndChatContainer
	{
		private List<ChatInfo> _m_lChatInfoList;
		private List<GUIWndChatItem> _m_lChatList;
	}
}
