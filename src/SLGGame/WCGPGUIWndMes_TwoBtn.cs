/*
 * A two-button message popup on the notice layer. loadAndShowWnd stores one action per button and
 * fills the message and both labels once the window is shown. Either click goes through _close
 * with its own action. _close drops both stored actions, hides the window, runs the chosen action,
 * then has the message manager mark this popup done and show the next one.
 */
using System;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The two-button popup of the message queue: either button closes it, runs its action and lets the
    /// queue show the next popup.
    /// </summary>
    public class WCGPGUIWndMes_TwoBtn : SLGBasicUIWnd<WCGPGUIWndMes_TwoBtn, WCGPGUIMonoMesItem_TwoBtn>
    {
        private Action _m_dLeftDelegate;
        private Action _m_dRightDelegate;

        public WCGPGUIWndMes_TwoBtn()
            : base(EALUIWndLayer.NOTICE)
        {
        }

        protected override string _monoAssetPath { get { return WCGPGUIMonoMesItem_TwoBtn.assetPath; } }
        protected override string _monoObjName { get { return WCGPGUIMonoMesItem_TwoBtn.objName; } }
        protected override ALResourceCore _resourceCore { get { return LANRARIAPlatResCore.instance; } }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnLeft, _onClickLeft);
            ALUGUICommon.combineBtnClick(wnd.btnRight, _onClickRight);
        }

        public void loadAndShowWnd(string _mes, string _leftBtnTxt, Action _leftDelegate, string _rightBtnTxt, Action _rightDelegate)
        {
            _m_dLeftDelegate = _leftDelegate;
            _m_dRightDelegate = _rightDelegate;
            showWnd(() =>
            {
                ALUGUICommon.setLabelTxt(wnd.txtMes, _mes);
                ALUGUICommon.setLabelTxt(wnd.txtLeft, _leftBtnTxt);
                ALUGUICommon.setLabelTxt(wnd.txtRight, _rightBtnTxt);
            });
        }

        private void _onClickLeft(GameObject _go)
        {
            // The action is read here, before _close clears the fields, so the chosen action still
            // runs.
            _close(_m_dLeftDelegate);
        }

        private void _onClickRight(GameObject _go)
        {
            _close(_m_dRightDelegate);
        }

        private void _close(Action _click)
        {
            // Both are cleared, not only the one clicked, so the other button's action can't run
            // later from this popup.
            _m_dLeftDelegate = null;
            _m_dRightDelegate = null;
            hideWnd();
            if (null != _click)
            {
                _click();
            }
            // Runs even when the chosen action is null, so a button with no action still frees the
            // queue.
            WCGPMesMgr.instance.setMesShowDone();
            WCGPMesMgr.instance.tryPopAndShowNotice();
        }
    }
}
