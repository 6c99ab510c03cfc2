/*
 * Chat message kinds: Text at 0, then Emoji through WarReport.
 */
namespace SLGGame
{
	/// <summary>
    /// 类型(Emoji、text、坐标、公会信息等)
	/// </summary>
	public enum ChatType
	{
		Text = 0,
		Emoji,
		Coordinate,
		GuildInfo,
        WarReport,
	};
}
