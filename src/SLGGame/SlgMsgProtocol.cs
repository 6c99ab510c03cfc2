namespace SLGGame
{
	/// <summary>
	/// Message payload: Names a received protocol by its main and sub order.
	/// </summary>
	public class SlgMsgProtocol
	{
		public byte mainId;
		public byte subId;
	}
}
