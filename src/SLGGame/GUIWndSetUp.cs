/*
 * Settings window on the normal layer that owns an account page sub window. The page wrapper is
 * built once at init from the mono's accountPage. It is then shown and hidden together with the
 * window, so closing the window also hides the page.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The settings window, opened from the main window; its account page shows the login platform and bind state.
    /// </summary>
    public class GUIWndSetUp : SLGBasicUIWnd<GUIWndSetUp, GUIMonoSetUp>
    {
        private GUIWndSubSetUpAccount _m_accountPage;

        public GUIWndSetUp()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoSetUp.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoSetUp.objName; }
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            // Built after the mono exists, since it wraps wnd.accountPage.
            _m_accountPage = new GUIWndSubSetUpAccount(wnd.accountPage);
        }

        protected override void _onShowWnd()
        {
            _m_accountPage.showWnd();
        }

        protected override void _onHideWnd()
        {
            _m_accountPage.hideWnd();
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
