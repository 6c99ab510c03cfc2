/*
 * One row of the account list. The row keeps the account name it shows, and when its button is
 * clicked it passes that name to the list's shared instance through triggerSelectAccount.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// One local account of the account list; selecting it tells the list which account was chosen.
    /// </summary>
    public class WCGPGUIWndAcountGridItem : _ATALUGUIBasicGridItemWnd<WCGPGUIMonoAcountGridItem>
    {
        /// <summary>
        /// Null until setAccount is called; a click before then reports null.
        /// </summary>
        private string _m_sAccount;

        public WCGPGUIWndAcountGridItem(WCGPGUIMonoAcountGridItem _wnd)
            : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            // The mono can be missing; then the row has no button to wire.
            if (null != wnd)
            {
                ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelect);
            }
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        public void setAccount(string _account)
        {
            _m_sAccount = _account;
            if (null != wnd)
            {
                ALUGUICommon.setLabelTxt(wnd.txtAccount, _account);
            }
        }

        private void _onClickSelect(GameObject _go)
        {
            WCGPGUIWndAcountGrid.instance.triggerSelectAccount(_m_sAccount);
        }
    }
}
