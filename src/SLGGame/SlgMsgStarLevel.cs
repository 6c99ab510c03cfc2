namespace SLGGame
{
	/// <summary>
	/// Message payload: Carries a hero's new star level.
	/// </summary>
	public class SlgMsgStarLevel
	{
		public int starLevel;
	}
}
