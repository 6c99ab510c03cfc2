namespace SLGGame
{
	/// <summary>
	/// Message payload: A player's shield turned on or off at a map position.
	/// </summary>
	public class SlgMsgShield
	{
		public long playerID;
		public int posX;
		public int posY;
		public bool shieldType;

		public SlgMsgShield(long _playerID, int _posX, int _posY, bool _shieldType)
		{
			playerID = _playerID;
			posX = _posX;
			posY = _posY;
			shieldType = _shieldType;
		}
	}
}
