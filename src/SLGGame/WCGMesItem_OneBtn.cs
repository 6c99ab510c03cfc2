/*
 * A queued message with one button: it stores the text, button label and click callback, which may
 * be null, and hands them to the one-button window when WCGPMesMgr pops it.
 */
using System;

namespace SLGGame
{
    public class WCGMesItem_OneBtn : _IWCGMesItem
    {
        private string _m_sMes;
        private string _m_sBtnTxt;
        private Action _m_dClickDelegate;

        public WCGMesItem_OneBtn(string _mes, string _btnTxt, Action _clickDelegate) 
        {
            this._m_sMes = _mes;
            this._m_sBtnTxt = _btnTxt;
            this._m_dClickDelegate = _clickDelegate;
        }

        public void showMes()
        {
            SLGBasicUIWnd<WCGPGUIWndMes_OneBtn, WCGPGUIMonoMesItem_OneBtn>.instance
            .loadAndShowWnd(this._m_sMes, this._m_sBtnTxt, this._m_dClickDelegate);
        }
    }
}
