/*
 * A tip window that shows a text and subscribes to the once-per-second timer while visible.
 * OnTimer counts down from ShowSeconds and hides the window when it reaches zero, unless a click
 * was required. Hiding unsubscribes the timer and runs the stored close callback once. Calling
 * showTextInfo while the tip is up refreshes the text and restarts the count in place. In that
 * case any earlier close callback is replaced and never runs.
 */
using System;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// A short message over every window. It goes by itself after ShowSeconds, or with _needClick
    /// waits for a tap; _onClose runs when it goes.
    /// </summary>
    public class GUIWndTipMessage : SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>
    {
        public const int ShowSeconds = 2;

        private string _m_sText = string.Empty;
        private Action _m_dOnClose;
        private bool _m_bNeedClick;
        private int _m_iLeftSeconds;

        public GUIWndTipMessage()
            : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoTipMessage.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoTipMessage.objName; }
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
        }

        protected override void _onShowWnd()
        {
            ALUGUICommon.setLabelTxt(wnd.txtInfo, _m_sText);
            // Unregistering first keeps OnTimer subscribed only once when the tip is shown again
            // while visible; otherwise each second would count down twice.
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, OnTimer);
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, OnTimer);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, OnTimer);
            // The callback is taken and cleared before it is invoked. If it shows a new tip, the
            // new tip's callback is then not wiped, and the old callback cannot run twice.
            Action onClose = _m_dOnClose;
            _m_dOnClose = null;
            if (null != onClose)
            {
                onClose();
            }
        }

        public void showTextInfo(string _text, Action _onClose = null, bool _needClick = false)
        {
            // A null text becomes empty.
            _m_sText = _text ?? string.Empty;
            _m_dOnClose = _onClose;
            _m_bNeedClick = _needClick;
            _m_iLeftSeconds = ShowSeconds;
            // When the tip is already up, the text is redrawn and the countdown restarts without
            // reopening the window.
            if (isShow && null != wnd)
            {
                _onShowWnd();
                return;
            }
            showWnd(null);
        }

        private void OnTimer(object _obj)
        {
            // With a click required, the timer still fires but is ignored, so only the close
            // button hides the tip.
            if (_m_bNeedClick)
            {
                return;
            }
            // With ShowSeconds = 2, the first tick leaves 1 and the second reaches 0 and hides, so
            // the tip lasts about two ticks.
            if (--_m_iLeftSeconds <= 0)
            {
                hideWnd();
            }
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
