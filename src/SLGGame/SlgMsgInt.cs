namespace SLGGame
{
	/// <summary>
	/// Message payload: Carries one int.
	/// </summary>
	public class SlgMsgInt
	{
		public int value;

		public SlgMsgInt(int _value)
		{
			value = _value;
		}
	}
}
