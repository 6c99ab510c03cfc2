namespace SLGGame
{
	/// <summary>
	/// Message payload: Carries a list of ids.
	/// </summary>
	public class SlgMsgListLong
	{
		public System.Collections.Generic.List<long> value;
	}
}
