/*
 * A normal-layer invasion window that loads its prefab and returns through OnReturn when closed;
 * OpenWindow opens it.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The invasion window.
	/// </summary>
	public class GUIWndInvade : SLGBasicUIWnd<GUIWndInvade, GUIMonoInvade>
	{
		public GUIWndInvade() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoInvade.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoInvade.objName; }
		}

		protected override void _onWndInitDone()
		{
			// Closing uses OnReturn rather than hideWnd.
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => OnReturn());
		}

		/// <summary>
		/// Public entry point for opening the window.
		/// </summary>
		public void OpenWindow()
		{
			OpenWnd();
		}
	}
}
