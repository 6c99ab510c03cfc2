/*
 * Declares the flag sub-window field that guild list rows share.
 */
namespace SLGGame
{
	public partial class GUIWndGuildListItem
	{
		protected GUIWndSubGuildFlag wndFlag;
	}
}
