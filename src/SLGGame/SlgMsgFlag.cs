namespace SLGGame
{
	/// <summary>
	/// Message payload: A player's collection flag shown or hidden at a map position.
	/// </summary>
	public class SlgMsgFlag
	{
		public long playerID;
		public int posX;
		public int posY;
		public bool isShow;

		public SlgMsgFlag(long _playerID, int _posX, int _posY, bool _isShow)
		{
			playerID = _playerID;
			posX = _posX;
			posY = _posY;
			isShow = _isShow;
		}
	}
}
