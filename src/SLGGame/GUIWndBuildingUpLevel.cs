using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The window that tells a building has gone up a level.
	/// </summary>
	public class GUIWndBuildingUpLevel : SLGBasicUIWnd<GUIWndBuildingUpLevel, GUIMonoBuildingUpLevel>
	{
		public GUIWndBuildingUpLevel() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoBuildingUpLevel.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoBuildingUpLevel.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => OnReturn());
		}
	}
}
