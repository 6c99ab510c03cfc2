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
	}
}
