/*
 * Lists the backpack items of one item type, one per line, in an addition-layer window. OpenWindow
 * stores the type before showing, so _onShowWnd reads the type for this opening.
 */
using UnityEngine;
using SLGGame.RefData;
using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// Uses items that give one currency (energy, war or hunt tokens).
	/// </summary>
	public class GUIWndItemUse : SLGBasicUIWnd<GUIWndItemUse, GUIMonoItemUse>
	{
		public GUIWndItemUse() : base(EALUIWndLayer.ADDITION)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoItemUse.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoItemUse.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => hideWnd());
		}

		protected override void _onShowWnd()
		{
			// An empty list gives an empty label.
			ALUGUICommon.setLabelTxt(wnd.txtItems, string.Join("\n", Singleton<ItemMgr>.instance.GetBackpackItemList(_m_eType)));
		}

		private EnumItemType _m_eType;

		public void OpenWindow(EnumItemType _type)
		{
			_m_eType = _type;
			showWnd();
		}
	}
}
