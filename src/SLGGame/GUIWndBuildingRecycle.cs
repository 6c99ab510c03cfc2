/*
 * Recycle building window: OpenWnd(RecycleType) stores the tab type and opens the window, and each
 * show sets the title from the language key "Recycle_" plus that type.
 */
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The recycle building window, opened on one of its tabs.
	/// </summary>
	public class GUIWndBuildingRecycle : SLGBasicUIWnd<GUIWndBuildingRecycle, GUIMonoBuildingRecycle>
	{
		public GUIWndBuildingRecycle() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoBuildingRecycle.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoBuildingRecycle.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => OnReturn());
		}

		protected override void _onShowWnd()
		{
			// The enum is joined into the key by its name, so a value named X looks up
			// "Recycle_X".
			ALUGUICommon.setLabelTxt(wnd.txtTitle, SLGLanguageSqlite.instance.GetLanguage("Recycle_" + _m_eType));
		}

		private RecycleType _m_eType;

		public void OpenWnd(RecycleType _type)
		{
			_m_eType = _type;
			OpenWnd();
		}
	}
}
