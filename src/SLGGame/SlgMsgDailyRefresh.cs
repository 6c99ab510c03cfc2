namespace SLGGame
{
	/// <summary>
	/// Message payload: Says which daily value was refreshed.
	/// </summary>
	public class SlgMsgDailyRefresh
	{
		public DailyRefreshValueType type;
	}
}
