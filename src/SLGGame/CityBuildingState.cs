/*
 * City building states numbered None (0) through Cancle (6) in order.
 */
namespace SLGGame
{
	/// <summary>
	/// 状态
	/// </summary>
	public enum CityBuildingState
	{
		None = 0,
		Create,
		ReadyMove,
		Move,
		Fix,
		FixOk,
        Cancle,
	};
}
