using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The city territory unlock popup.
	/// </summary>
	public class GuiWndCityMapUnlock : SLGBasicUIWnd<GuiWndCityMapUnlock, GuiMonoCityMapUnlock>
	{
		public GuiWndCityMapUnlock() : base(EALUIWndLayer.ADDITION)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GuiMonoCityMapUnlock.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GuiMonoCityMapUnlock.objName; }
		}
	}
}
