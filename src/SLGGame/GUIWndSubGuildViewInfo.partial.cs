/*
 * The guild view page stores a member's basic info and full member info.
 */
namespace SLGGame
{
    public partial class GUIWndSubGuildViewInfo
    {
        private GuildMemberBasicInfo basicInfo;
        private GuildMemberInfo memberInfo;
    }
}
