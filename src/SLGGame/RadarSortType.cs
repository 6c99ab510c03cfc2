/*
 * Radar sort orders: Native (0) or Inverted (1).
 */
namespace SLGGame
{
	public enum RadarSortType
	{
		Native,
		Inverted,
	};
}
