using HeroModule;

namespace SLGGame
{
	/// <summary>
	/// A hero of a selection list, shown as its hero icon.
	/// </summary>
	public class GUIWndHeroSelectNewItem : GUIWndHeroIconItem
	{
		public GUIWndHeroSelectNewItem(GUIMonoHeroSelectNewItem _wnd) : base(_wnd)
		{
		}

		public void SetData(DataHero _hero)
		{
			SetItemInfo(_hero.hero_id, _hero.Level, _hero.StarLevel);
		}
	}
}
