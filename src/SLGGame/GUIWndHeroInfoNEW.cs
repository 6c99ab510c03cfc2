using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The hero details window.
	/// </summary>
	public class GUIWndHeroInfoNEW : SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>
	{
		public GUIWndHeroInfoNEW() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoHeroInfoNEW.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoHeroInfoNEW.objName; }
		}

		/// <summary>The rune page of the hero.</summary>
		public GUIWndHeroRune HeroRune { get; private set; }

		protected override void _onWndInitDone()
		{
			HeroRune = new GUIWndHeroRune(wnd.monoHeroRune);
		}

		/// <summary>A red dot on the hero button; no hero data is held here, so there is nothing to point at.</summary>
		public bool GetShowRed()
		{
			return false;
		}
	}
}
