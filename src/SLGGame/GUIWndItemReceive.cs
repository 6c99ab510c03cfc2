/*
 * An addition-layer popup for received items that loads its prefab and only hides when closed.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The items-received popup.
	/// </summary>
	public class GUIWndItemReceive : SLGBasicUIWnd<GUIWndItemReceive, GUIMonoItemReceive>
	{
		public GUIWndItemReceive() : base(EALUIWndLayer.ADDITION)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoItemReceive.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoItemReceive.objName; }
		}

		protected override void _onWndInitDone()
		{
			// Closing only hides the window.
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => hideWnd());
		}
	}
}
