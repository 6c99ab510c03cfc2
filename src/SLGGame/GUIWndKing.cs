/*
 * Opens the king window on the normal layer; its close button goes through OnReturn rather than
 * hiding the window directly.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The king window.
	/// </summary>
	public class GUIWndKing : SLGBasicUIWnd<GUIWndKing, GUIMonoKing>
	{
		public GUIWndKing() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoKing.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoKing.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => OnReturn());
		}
	}
}
