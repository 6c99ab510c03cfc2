namespace SLGGame
{
	/// <summary>
	/// Message payload: A player's prosperity and its maximum.
	/// </summary>
	public class SlgMsgUserProsperity
	{
		public float curValue;
		public float totalValue;
	}
}
