/*
 * Radar display rules: All (0) or normal monsters only (1).
 */
namespace SLGGame
{
	public enum RadarShowRuleType
	{
		All,
		//普通怪物（不包括活动怪物、暗雷等）
		MonsterNormal,
	}
}
