namespace SLGGame
{
	/// <summary>
	/// Message payload: A march sped up: its player, team, new speed and remaining time.
	/// </summary>
	public class SlgMsgSpeedChange
	{
		public long playerID;
		public int teamID;
		public float speed;
		public int overTime;

		public SlgMsgSpeedChange(long _playerID, int _teamID, float _speed, int _overTime)
		{
			playerID = _playerID;
			teamID = _teamID;
			speed = _speed;
			overTime = _overTime;
		}
	}
}
