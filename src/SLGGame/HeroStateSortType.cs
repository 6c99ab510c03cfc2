/*
 * Hero state sort choices: ALL valued 0, Battle valued 1.
 */
namespace SLGGame
{
	public enum HeroStateSortType
	{
		ALL=0,
		Battle,
    }

}
