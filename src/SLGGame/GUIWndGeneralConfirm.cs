using System;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// A question over every window: sure runs its action, cancel (or close) runs the other; either closes it.
	/// </summary>
	public class GUIWndGeneralConfirm : SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>
	{
		private string _m_sContent = string.Empty;
		private Action _m_dSure;
		private Action _m_dCancel;
		private bool _m_bShowCancel = true;

		public GUIWndGeneralConfirm() : base(EALUIWndLayer.TOP)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoGeneralConfirm.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoGeneralConfirm.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnSure, OnClickSure);
			ALUGUICommon.combineBtnClick(wnd.btnCancel, OnClickCancel);
			ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickCancel);
		}

		protected override void _onShowWnd()
		{
			ALUGUICommon.setLabelTxt(wnd.txtContent, _m_sContent);
			ALUGUICommon.setGameObjEnable(wnd.btnCancel, _m_bShowCancel);
		}

		public void OpenShowInfoWnd(string _content, Action _sure, Action _cancel = null, bool _showCancel = true)
		{
			_m_sContent = _content ?? string.Empty;
			_m_dSure = _sure;
			_m_dCancel = _cancel;
			_m_bShowCancel = _showCancel;
			if (isShow && null != wnd)
			{
				_onShowWnd();
				return;
			}
			showWnd();
		}

		private void OnClickSure(GameObject _go)
		{
			Action sure = _m_dSure;
			_close();
			if (null != sure)
			{
				sure();
			}
		}

		private void OnClickCancel(GameObject _go)
		{
			Action cancel = _m_dCancel;
			_close();
			if (null != cancel)
			{
				cancel();
			}
		}

		private void _close()
		{
			_m_dSure = null;
			_m_dCancel = null;
			hideWnd();
		}
	}
}
