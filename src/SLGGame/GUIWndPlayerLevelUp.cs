using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The window that tells the player has gone up a level.
	/// </summary>
	public class GUIWndPlayerLevelUp : SLGBasicUIWnd<GUIWndPlayerLevelUp, GUIMonoPlayerLevelUp>
	{
		public GUIWndPlayerLevelUp() : base(EALUIWndLayer.ADDITION)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoPlayerLevelUp.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoPlayerLevelUp.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => hideWnd());
		}
	}
}
