/*
 * Shows a name and a description in a small top-layer window and places it beside a target rect on
 * the given side. ShowTip stores the values, then _onShowWnd writes them and asks ItemToolTips to
 * position the tip. The close button hides it.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>A small tip with a name and a description, beside what was tapped; a tap closes it.</summary>
	public class GUIWndItemToolTip : SLGBasicUIWnd<GUIWndItemToolTip, GUIMonoItemToolTip>
	{
		private string _m_sName = string.Empty;
		private string _m_sDes = string.Empty;
		private RectTransform _m_vTarget;
		private UGUISide _m_eSide;

		public GUIWndItemToolTip() : base(EALUIWndLayer.TOP)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoItemToolTip.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoItemToolTip.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
		}

		protected override void _onShowWnd()
		{
			ALUGUICommon.setLabelTxt(wnd.txtName, _m_sName);
			ALUGUICommon.setLabelTxt(wnd.txtDes, _m_sDes);
			// Without the tip rect or a target, the text still shows but the tip is not moved.
			if (null != wnd.rectTip && null != _m_vTarget)
			{
				Singleton<ItemToolTips>.instance.ShowPopupWnd(wnd.rectTip, _m_vTarget, _m_eSide, true);
			}
		}

		public void ShowTip(string _name, string _des, RectTransform _target, UGUISide _side)
		{
			_m_sName = _name ?? string.Empty;
			_m_sDes = _des ?? string.Empty;
			_m_vTarget = _target;
			_m_eSide = _side;
			// If the tip is already open, it is redrawn in place with the new values instead of
			// being shown again.
			if (isShow && null != wnd)
			{
				_onShowWnd();
				return;
			}
			showWnd();
		}

		private void OnClickClose(GameObject _go)
		{
			hideWnd();
		}
	}
}
