/*
 * A one-button message popup on the notice layer. loadAndShowWnd stores the click action and fills
 * the message and button text once the window is shown. The click hides the window, runs the
 * action, then tells the message manager this popup is done and asks it to show the next queued
 * one.
 */
using System;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The one-button popup of the message queue: its button closes it, runs the action and lets the
    /// queue show the next popup.
    /// </summary>
    public class WCGPGUIWndMes_OneBtn : SLGBasicUIWnd<WCGPGUIWndMes_OneBtn, WCGPGUIMonoMesItem_OneBtn>
    {
        private Action _m_dClickDelegate;

        public WCGPGUIWndMes_OneBtn()
            : base(EALUIWndLayer.NOTICE)
        {
        }

        protected override string _monoAssetPath { get { return WCGPGUIMonoMesItem_OneBtn.assetPath; } }
        protected override string _monoObjName { get { return WCGPGUIMonoMesItem_OneBtn.objName; } }
        protected override ALResourceCore _resourceCore { get { return LANRARIAPlatResCore.instance; } }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnConfirm, _onClickConfirm);
        }

        public void loadAndShowWnd(string _mes, string _btnTxt, Action _clickDelegate)
        {
            _m_dClickDelegate = _clickDelegate;
            showWnd(() =>
            {
                ALUGUICommon.setLabelTxt(wnd.txtMes, _mes);
                ALUGUICommon.setLabelTxt(wnd.txtConfirm, _btnTxt);
            });
        }

        private void _onClickConfirm(GameObject _go)
        {
            // Taken and cleared first, so a second click runs nothing, and an action that opens
            // this popup again keeps its new action.
            Action click = _m_dClickDelegate;
            _m_dClickDelegate = null;
            hideWnd();
            if (null != click)
            {
                click();
            }
            // Runs even when no action was given; marking done comes before the pop so the manager
            // can move on to the next message.
            WCGPMesMgr.instance.setMesShowDone();
            WCGPMesMgr.instance.tryPopAndShowNotice();
        }
    }
}
