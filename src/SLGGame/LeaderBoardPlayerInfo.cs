namespace SLGGame
{
	/// <summary>
	/// One row of a player ranking: the player (and their power), the ranked value and the rank (1 is first).
	/// </summary>
	public class LeaderBoardPlayerInfo
	{
		public long uid;
		public string name;
		public string guildCode;
		public string guildName;
		public int level;
		public int icon;
		public long power;
		public long value;
		public int rank;
	}
}
