/*
 * Hero sort keys: None, Level, Arm, Quality, valued 0 to 3.
 */
namespace SLGGame
{
	public enum HeroSortType
	{
        None = 0,
		Level,
		Arm,
		Quality,
	}
}
