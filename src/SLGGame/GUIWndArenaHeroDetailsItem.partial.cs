/*
 * Keeps the hero icon wrapper this arena hero details item uses.
 */
namespace SLGGame
{
	public partial class GUIWndArenaHeroDetailsItem
	{
		private GUIWndHeroIconItem _m_HeroIconItem;
	}
}
