namespace SLGGame
{
	using UnityEngine;

	/// <summary>
	/// Close is zero, so an unset status means closed.
	/// </summary>
	public enum GoalsStatus
	{
		// 关闭
		Close = 0,

		// 开启
		Open,

		// 已领取
		Received,
	}
}
