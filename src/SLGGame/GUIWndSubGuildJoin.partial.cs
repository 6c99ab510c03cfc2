/*
 * Fields of the guild join page: a language key string and its join grid.
 */
namespace SLGGame
{
    public partial class GUIWndSubGuildJoin
    {
        private string guildLangKey;
        private GUIWndGuildJoinGrid wndJoinGrid;
    }
}
