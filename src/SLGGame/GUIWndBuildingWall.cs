/*
 * City wall window on the normal layer; it supplies its mono's asset path and object name and
 * wires close to OnReturn.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The city wall window.
	/// </summary>
	public class GUIWndBuildingWall : SLGBasicUIWnd<GUIWndBuildingWall, GUIMonoBuildingWall>
	{
		public GUIWndBuildingWall() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoBuildingWall.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoBuildingWall.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => OnReturn());
		}
	}
}
