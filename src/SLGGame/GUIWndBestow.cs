/*
 * Window on the addition layer for one world city. OpenWindow stores the city before showing, each
 * show writes the city's localized name from its ref data, and close hides the window rather than
 * returning.
 */
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// Bestows a world city's rewards.
	/// </summary>
	public class GUIWndBestow : SLGBasicUIWnd<GUIWndBestow, GUIMonoBestow>
	{
		public GUIWndBestow() : base(EALUIWndLayer.ADDITION)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoBestow.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoBestow.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => hideWnd());
		}

		protected override void _onShowWnd()
		{
			ALUGUICommon.setLabelTxt(wnd.txtCity, SLGLanguageSqlite.instance.GetLanguage(_m_vCity.refData.Name));
		}

		private WorldCityInfo _m_vCity;

		public void OpenWindow(WorldCityInfo _city)
		{
			// Stored first, because _onShowWnd reads it.
			_m_vCity = _city;
			showWnd();
		}
	}
}
