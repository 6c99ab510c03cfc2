/*
 * Hands the altar prefab's asset path and name to the base window and wires its close button.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The altar building window.
	/// </summary>
	public class GUIWndAltar : SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>
	{
		/// <summary>
		/// The base places this window on the NORMAL layer.
		/// </summary>
		public GUIWndAltar() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoAltar.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoAltar.objName; }
		}

		protected override void _onWndInitDone()
		{
			// Runs once the base reports init done; a click on btnClose calls OnReturn.
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => OnReturn());
		}
	}
}
