/*
 * Shows a question on the top layer and runs the caller's action for the button pressed.
 * OpenShowInfoWnd stores the text, labels and callbacks, then repaints an already shown window or
 * shows it; _onShowWnd paints from those fields. Sure, cancel and close all clear the callbacks
 * and hide the window before running the saved action. An action that opens another question
 * therefore fills fresh fields that are not wiped afterwards.
 */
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
		/// <summary>
		/// True by default, so callers that pass nothing get a cancel button.
		/// </summary>
		private bool _m_bShowCancel = true;
		private string _m_sSureTxt;
		private string _m_sCancelTxt;
		private string _m_sDefSureTxt;
		private string _m_sDefCancelTxt;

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
			// The prefab's own button texts, captured once at init, so a call without custom
			// labels shows them again after a call that had custom ones.
			_m_sDefSureTxt = null != wnd.txtSure ? wnd.txtSure.text : null;
			_m_sDefCancelTxt = null != wnd.txtCancel ? wnd.txtCancel.text : null;
		}

		protected override void _onShowWnd()
		{
			ALUGUICommon.setLabelTxt(wnd.txtContent, _m_sContent);
			ALUGUICommon.setGameObjEnable(wnd.btnCancel, _m_bShowCancel);
			ALUGUICommon.setLabelTxt(wnd.txtSure, _m_sSureTxt ?? _m_sDefSureTxt);
			ALUGUICommon.setLabelTxt(wnd.txtCancel, _m_sCancelTxt ?? _m_sDefCancelTxt);
		}

		public void OpenShowInfoWnd(string _content, Action _sure, Action _cancel = null, bool _showCancel = true)
		{
			OpenShowInfoWnd(_content, null, null, _sure, _cancel, _showCancel);
		}

		/// <summary>As above, with the sure and cancel buttons labelled _sureTxt and _cancelTxt (null keeps the usual label).</summary>
		public void OpenShowInfoWnd(string _content, string _sureTxt, string _cancelTxt, Action _sure, Action _cancel = null, bool _showCancel = true)
		{
			_m_sSureTxt = _sureTxt;
			_m_sCancelTxt = _cancelTxt;
			_m_sContent = _content ?? string.Empty;
			_m_dSure = _sure;
			_m_dCancel = _cancel;
			_m_bShowCancel = _showCancel;
			// A second call while the window is shown replaces the pending question and its
			// callbacks in place; the first question's actions never run.
			if (isShow && null != wnd)
			{
				_onShowWnd();
				return;
			}
			showWnd();
		}

		private void OnClickSure(GameObject _go)
		{
			// Copied first because _close nulls the field before the action runs.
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
