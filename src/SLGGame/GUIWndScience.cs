/*
 * Research institute window on the normal layer, loaded from its mono path and object name; its
 * close button goes back through OnReturn.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The research institute window with the science trees.
	/// </summary>
	public class GUIWndScience : SLGBasicUIWnd<GUIWndScience, GUIMonoScience>
	{
		public GUIWndScience() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoScience.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoScience.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => OnReturn());
		}
	}
}
