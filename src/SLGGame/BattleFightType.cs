/*
 * Two battle fight kinds: Customs valued 0 and Seignior valued 1.
 */
namespace SLGGame
{
	public enum BattleFightType
	{
		Customs = 0,
		Seignior = 1,
	};
}
