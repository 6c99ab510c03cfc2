/*
 * The guild member page keeps its internal member grid here.
 */
namespace SLGGame
{
    public partial class GUIWndSubGuildMember
    {
        private GUIWndGuildInternalMemberGrid wndMemberGrid;
    }
}
