namespace SLGGame
{
	public partial class GUIWndSubGuildJoin
	{
		private GUIWndGuildJoinGrid wndJoinGrid;
		private string guildLangKey;
	}
}
