/*
 * Apparatus building window on the normal layer; besides its mono's asset path and object name, it
 * only wires close to OnReturn.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The apparatus (siege machine) building window.
	/// </summary>
	public class GUIWndBuildingApparatus : SLGBasicUIWnd<GUIWndBuildingApparatus, GUIMonoBuildingApparatus>
	{
		public GUIWndBuildingApparatus() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoBuildingApparatus.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoBuildingApparatus.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => OnReturn());
		}
	}
}
