using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The treasure forge choice window.
	/// </summary>
	public class GUIWndBuildingTreasureForgeSelect : SLGBasicUIWnd<GUIWndBuildingTreasureForgeSelect, GUIMonoBuildingTreasureForgeSelect>
	{
		public GUIWndBuildingTreasureForgeSelect() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoBuildingTreasureForgeSelect.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoBuildingTreasureForgeSelect.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => OnReturn());
		}

		/// <summary>Opens over the current window (which comes back when this one returns).</summary>
		public void OpenWndEx()
		{
			OpenWnd();
		}
	}
}
