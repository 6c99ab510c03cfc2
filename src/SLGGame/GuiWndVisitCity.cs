/*
 * A window on the ADDITION layer that shows a world city's translated name. OpenWnd stores the
 * city before calling showWnd, because _onShowWnd reads _m_vCity.refData. The close button hides
 * the window.
 */
using UnityEngine;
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

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => hideWnd());
		}

		protected override void _onShowWnd()
		{
			// If _m_vCity is unset, this throws, so the window must be opened through OpenWnd.
			ALUGUICommon.setLabelTxt(wnd.txtCity, SLGLanguageSqlite.instance.GetLanguage(_m_vCity.refData.Name));
		}

		private WorldCityInfo _m_vCity;

		public void OpenWnd(WorldCityInfo _city)
		{
			_m_vCity = _city;
			showWnd();
		}
	}
}
