/*
 * Battle effect tiers: Low 0, Middle 1 and High 2.
 */
namespace SLGGame
{

	public enum BattleEffectType
	{
		Low = 0,
		Middle = 1,
		High = 2,
	};
}
