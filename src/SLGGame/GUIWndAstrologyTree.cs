/*
 * Astrology tree window on the normal layer; besides its mono's asset path and object name, it
 * only wires the close button to OnReturn.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The astrology tree window.
	/// </summary>
	public class GUIWndAstrologyTree : SLGBasicUIWnd<GUIWndAstrologyTree, GUIMonoAstrologyTree>
	{
		public GUIWndAstrologyTree() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoAstrologyTree.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoAstrologyTree.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => OnReturn());
		}
	}
}
