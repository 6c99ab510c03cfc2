/*
 * Barracks window on the normal layer; it supplies its mono's asset path and object name and wires
 * the close button to OnReturn.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The barracks window.
	/// </summary>
	public class GUIWndBarracks : SLGBasicUIWnd<GUIWndBarracks, GUIMonoBarracks>
	{
		public GUIWndBarracks() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoBarracks.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoBarracks.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => OnReturn());
		}
	}
}
