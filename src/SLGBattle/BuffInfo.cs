/*
 * Buff timing held as a start time and a duration.
 */
namespace SLGBattle
{
	using TrueSync;

	public struct BuffInfo
	{
		public FP StartTime;									//开始时间
		public FP DurationTime;									//持续时间
	}
}
