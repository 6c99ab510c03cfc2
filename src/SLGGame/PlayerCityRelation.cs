/*
 * Relation of a city to the player: None, Mine, Guild, Enemy (0–3).
 */
namespace SLGGame
{
	public enum PlayerCityRelation
	{
		None  = 0,
		Mine  = 1,
		Guild = 2,
		Enemy = 3,
	}
}
