/*
 * Chat window references: the chat container, the world, guild and system toggles, and a close
 * button.
 */
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoChat
	{
		public GUIMonoChatContainer monoChatContainer;
		public Toggle tgWorld;
		public Toggle tgGuild;
		public Toggle tgSystem;
		public Button btnClose;
	}
}
