namespace SLGGame
{
	/// <summary>
	/// Message payload: A resource site's store, collection speed and what the collector holds.
	/// </summary>
	public class SlgMsgResInfo
	{
		public int rid;
		public int posX;
		public int posY;
		public int remainValue;
		public int collectSpeed;
		public int collectOwn;
	}
}
