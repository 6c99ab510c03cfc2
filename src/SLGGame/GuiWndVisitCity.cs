using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// Visits a world city.
	/// </summary>
	public class GuiWndVisitCity : SLGBasicUIWnd<GuiWndVisitCity, GuiMonoVisitCity>
	{
		public GuiWndVisitCity() : base(EALUIWndLayer.ADDITION)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GuiMonoVisitCity.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GuiMonoVisitCity.objName; }
		}

		private WorldCityInfo _m_vCity;

		public void OpenWnd(WorldCityInfo _city)
		{
			_m_vCity = _city;
			showWnd();
		}
	}
}
