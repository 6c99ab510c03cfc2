/*
 * Holds the flag editor's state: a preview, an option list each for frame, colour and icon, and
 * the main and sub ids picked for each.
 */
namespace SLGGame
{
	public partial class GUIWndGuildFlag
	{
		private GUIWndSubGuildFlag guildFlag;
		private GUIWndGuildFlagContainer containerFrame;
		private GUIWndGuildFlagContainer containerColor;
		private GUIWndGuildFlagContainer containerIcon;
		private int frameMainID;
		private int frameSubID;
		private int colorMainID;
		private int colorSubID;
		private int iconMainID;
		private int iconSubID;
	}
}
