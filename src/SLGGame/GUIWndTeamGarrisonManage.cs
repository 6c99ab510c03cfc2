/*
 * A normal-layer window whose prefab path and object name come from GUIMonoTeamGarrisonManage;
 * once it is initialised, its close button leaves through OnReturn instead of a plain hide.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The player's teams garrisoned in allies' cities.
	/// </summary>
	public class GUIWndTeamGarrisonManage : SLGBasicUIWnd<GUIWndTeamGarrisonManage, GUIMonoTeamGarrisonManage>
	{
		public GUIWndTeamGarrisonManage() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoTeamGarrisonManage.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoTeamGarrisonManage.objName; }
		}

		protected override void _onWndInitDone()
		{
			// The clicked object is ignored; every close goes through OnReturn.
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => OnReturn());
		}
	}
}
