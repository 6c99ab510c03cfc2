using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The bronze arena ranking the player comes back to after an arena fight.
	/// </summary>
	public class GUIWndArenaBronze : SLGBasicUIWnd<GUIWndArenaBronze, GUIMonoArenaBronze>
	{
		public GUIWndArenaBronze() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoArenaBronze.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoArenaBronze.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => OnReturn());
		}
	}
}
