/*
 * Shows a tip from a text key and hides it after a whole number of seconds, counted by the
 * per-second timer message.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// A novice guide tip that goes by itself after the given seconds.
	/// </summary>
	public class GUIWndNoviceGuideTips : SLGBasicUIWnd<GUIWndNoviceGuideTips, GUIMonoNoviceGuideTips>
	{
		private string _m_sTipKey = string.Empty;
		private int _m_iLeftSeconds;

		public GUIWndNoviceGuideTips() : base(EALUIWndLayer.ADDITION)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoNoviceGuideTips.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoNoviceGuideTips.objName; }
		}

		protected override void _onShowWnd()
		{
			ALUGUICommon.setLabelTxt(wnd.txtTip, SLGLanguageSqlite.instance.GetLanguage(_m_sTipKey));
			// ShowTipEx re-runs this method while the window is up, so the handler is removed
			// before it is added again.
			SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, OnTimer);
			SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, OnTimer);
		}

		protected override void _onHideWnd()
		{
			SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, OnTimer);
		}

		public void ShowTipEx(string _tipKey, float _seconds)
		{
			_m_sTipKey = _tipKey ?? string.Empty;
			// Rounds up: 2.5 seconds becomes 3 ticks, and 0 hides the tip on the first tick.
			_m_iLeftSeconds = Mathf.CeilToInt(_seconds);
			if (isShow && null != wnd)
			{
				// An open tip takes the new text and count in place.
				_onShowWnd();
				return;
			}
			showWnd(null);
		}

		private void OnTimer(object _obj)
		{
			if (--_m_iLeftSeconds <= 0)
			{
				hideWnd();
			}
		}
	}
}
