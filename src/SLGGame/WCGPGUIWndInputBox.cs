/*
 * A text input popup on the notice layer. loadAndShowWnd stores the confirm callback and fills the
 * tip, button text and starting text once the window is shown. The confirm button reads the typed
 * text, hides the window, then hands the text to the callback.
 */
using System;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// A line of text to type (a name): its button closes it and hands the text on.
    /// </summary>
    public class WCGPGUIWndInputBox : SLGBasicUIWnd<WCGPGUIWndInputBox, WCGPGUIMonoInputBox>
    {
        private Action<string> _m_dConfirmDelegate;

        public WCGPGUIWndInputBox()
            : base(EALUIWndLayer.NOTICE)
        {
        }

        protected override string _monoAssetPath { get { return WCGPGUIMonoInputBox.assetPath; } }
        protected override string _monoObjName { get { return WCGPGUIMonoInputBox.objName; } }
        protected override ALResourceCore _resourceCore { get { return LANRARIAPlatResCore.instance; } }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnConfirm, _onClickConfirm);
        }

        public void loadAndShowWnd(string _tip, string _btnTxt, string _initText, Action<string> _confirmDelegate)
        {
            // A later call replaces an earlier callback that was never answered.
            _m_dConfirmDelegate = _confirmDelegate;
            showWnd(() =>
            {
                ALUGUICommon.setLabelTxt(wnd.txtTip, _tip);
                ALUGUICommon.setLabelTxt(wnd.txtConfirm, _btnTxt);
                ALUGUICommon.setLabelTxt(wnd.inputField, _initText);
            });
        }

        private void _onClickConfirm(GameObject _go)
        {
            // The callback is taken and cleared before it runs, so it fires at most once per show.
            // A callback that opens this box again, as the login scene does for the password, can
            // then store its new callback without having it wiped.
            Action<string> confirm = _m_dConfirmDelegate;
            _m_dConfirmDelegate = null;
            // Read before hideWnd; a missing field gives an empty string rather than null.
            string text = null == wnd.inputField ? string.Empty : wnd.inputField.text;
            hideWnd();
            if (null != confirm)
            {
                confirm(text);
            }
        }
    }
}
