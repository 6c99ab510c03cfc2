using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The hero list window.
	/// </summary>
	public class GUIWndHeroListNew : SLGBasicUIWnd<GUIWndHeroListNew, GUIMonoHeroListNew>
	{
		public GUIWndHeroListNew() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoHeroListNew.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoHeroListNew.objName; }
		}

		/// <summary>The grid of the player's heroes.</summary>
		public GUIWndHeroGrid HeroGrid { get; private set; }

		protected override void _onWndInitDone()
		{
			HeroGrid = new GUIWndHeroGrid(wnd.monoHeroGrid);
		}

		protected override void _onShowWnd()
		{
			HeroGrid.Refresh();
		}
	}
}
