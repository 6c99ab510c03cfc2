namespace SLGBattle
{
	/// <summary>
	/// 战斗状态
	/// </summary>
	public enum BattleState
	{
		/// <summary>
		/// Members after None count up, so the order follows the listed battle stages.
		/// </summary>
		None = 0,
		//加载中
		Loading,
		//战斗中
		Doing,
		//战斗停止
		Stopping,
		//战斗结束
		Over,
	};
}
