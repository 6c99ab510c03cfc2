/*
 * Declares the member data field that guild member rows share.
 */
namespace SLGGame
{
	public partial class GUIWndGuildMemberItem
	{
		protected GuildMemberBasicInfo info;
	}
}
