/*
 * Radar search targets in declared order: Monster 0, Resource 1, Player 2.
 */
namespace SLGGame
{
	public enum RadarSearchType
	{
		Monster,
		Resource,
		Player,
	};
}
