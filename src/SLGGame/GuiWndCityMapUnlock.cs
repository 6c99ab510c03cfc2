/*
 * A popup on the ADDITION layer, built from GuiMonoCityMapUnlock's asset. The only behaviour set
 * up here is its close button, which hides it.
 */
using GarvaFen;
using UnityEngine;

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

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => hideWnd());
		}
	}
}
