namespace SLGGame
{
	/// <summary>
	/// One prize of a won level: an item and how many.
	/// </summary>
	public class LevelReward
	{
		public int ItemId;
		public int Num;
	}
}
