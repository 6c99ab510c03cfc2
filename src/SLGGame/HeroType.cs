/*
 * Hero styles: None (0), then PhyAtkStyle, MagAtkStyle, PhyDefStyle, MagDefStyle (1–4).
 */
namespace SLGGame
{
	public enum HeroType
	{
		None = 0,
		PhyAtkStyle,
		MagAtkStyle,
		PhyDefStyle,
		MagDefStyle
	};

}
