namespace SLGGame
{
	/// <summary>
	/// What a speed-up window speeds up (a building, research, march, recruit...): its kind, the seconds left,
	/// and the request that uses _num of an item on it.
	/// </summary>
	public interface _SpeedUpWndInterface
	{
		SpeedWinType winType { get; }

		float GetUpgradeTime();

		void onClickMultipleBtn(int _itemId, int _num);
	}
}
