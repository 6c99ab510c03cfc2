namespace SLGGame
{
	/// <summary>
	/// A cleared level: its id and the best star rating (evaluate, 1..3) it was won with.
	/// </summary>
	public class LevelProgressInfo
	{
		public int levelId;
		public int evaluate;
	}
}
