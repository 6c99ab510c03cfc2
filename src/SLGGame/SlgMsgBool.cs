namespace SLGGame
{
	/// <summary>
	/// Message payload: Carries one bool.
	/// </summary>
	public class SlgMsgBool
	{
		public bool value;
	}
}
