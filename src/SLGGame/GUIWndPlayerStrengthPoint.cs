/*
 * Loads the player's power window on the normal layer from the power mono's asset path and object
 * name. Its close button only calls OnReturn.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The player's power window.
	/// </summary>
	public class GUIWndPlayerStrengthPoint : SLGBasicUIWnd<GUIWndPlayerStrengthPoint, GUIMonoPlayerStrengthPoint>
	{
		public GUIWndPlayerStrengthPoint() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoPlayerStrengthPoint.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoPlayerStrengthPoint.objName; }
		}

		protected override void _onWndInitDone()
		{
			// Binds the close button once, at init, rather than on each showing.
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => OnReturn());
		}
	}
}
