/*
 * Hero list tabs: None at 0, then All through Resonance at 8.
 */
namespace SLGGame
{
	public enum HeroListTabType
	{
		None = 0,
		All,
		History,
        Myth,
        Fantasy,
        Chaos,
        Hero,
        Chip,
        Resonance,
	}
}
