/*
 * A queued message with two buttons, each with its own label and callback, stored at construction
 * and passed to the two-button window when WCGPMesMgr pops it.
 */
using System;

namespace SLGGame
{
    public class WCGMesItem_TwoBtn : _IWCGMesItem
    {
        private string _m_sMes;
        private string _m_sLeftBtnTxt;
        private Action _m_dLeftBtnDelegate;
        private string _m_sRightBtnTxt;
        private Action _m_dRightBtnDelegate;

        /// <summary>
        /// Both callbacks are stored and passed on unchanged, nulls included.
        /// </summary>
        public WCGMesItem_TwoBtn(string _mes, string _leftBtnTxt, Action _clickLeftBtnDelegate, string _rightBtnTxt, Action _clickRightBtnDelegate) 
        {
            this._m_sMes = _mes;
            this._m_sLeftBtnTxt = _leftBtnTxt;
            this._m_sRightBtnTxt = _rightBtnTxt;
            this._m_dLeftBtnDelegate = _clickLeftBtnDelegate;
            this._m_dRightBtnDelegate = _clickRightBtnDelegate;
        }

        public void showMes()
        {
            SLGBasicUIWnd<WCGPGUIWndMes_TwoBtn, WCGPGUIMonoMesItem_TwoBtn>.instance
            .loadAndShowWnd(this._m_sMes, this._m_sLeftBtnTxt, this._m_dLeftBtnDelegate, this._m_sRightBtnTxt, this._m_dRightBtnDelegate);
        }
    }
}
