/*
 * The login UI scene keeps one chosen view and maps it to which login windows are shown or hidden.
 * enterScene with a view either enters the scene, or redraws at once when the scene is already
 * entered. The account-list view builds its rows from the saved accounts and routes selection and
 * the other-account button back here. The other-account view asks for a name, then a password, and
 * hands both to the login stage. Quitting hides the account list and the three SDK windows.
 */
using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// The login UI scene: its view decides which login window shows (SDK platforms, SDK start-up, logging
    /// in, account list, another account typed in).
    /// </summary>
    public class WCGPUISceneLogin : _NORRADORBasicUIScene<WCGPUISceneLogin>
    {
        /// <summary>
        /// DEFAULT is handled like ACCOUNT_SELECT in _refreshView, so a plain enterScene shows the
        /// account list.
        /// </summary>
        private UEWCGUISceneLoginViewEnum _m_eLoginView = UEWCGUISceneLoginViewEnum.DEFAULT;

        public override SLGUISceneType sceneType
        {
            get { return SLGUISceneType.LOGIN; }
        }

        public override SLGUIViewType viewType
        {
            get { return SLGUIViewType.LOGIN; }
        }

        public override bool needCheckTutorial
        {
            get { return false; }
        }

        /// <summary>
        /// Enters the scene on the view, or only switches the view when it is already entered.
        /// </summary>
        public void enterScene(UEWCGUISceneLoginViewEnum _view)
        {
            // Stored first so that either path draws the new view: _refreshView now, or
            // _onSceneInited after entering.
            _m_eLoginView = _view;
            if (isEntered)
            {
                _refreshView();
            }
            else
            {
                enterScene();
            }
        }

        public void enterView(UEWCGUISceneLoginViewEnum _view)
        {
            enterScene(_view);
        }

        /// <summary>
        /// A login that failed: the logging-in window closes and the platforms show again.
        /// </summary>
        public void LoginFail()
        {
            enterScene(UEWCGUISceneLoginViewEnum.LOGIN_FAIL);
        }

        protected override void _onEnterScene()
        {
            // Nothing to load here, so the scene is marked inited straight away.
            setSceneInited();
        }

        protected override void _onSceneInited()
        {
            _refreshView();
        }

        protected override void _onQuitScene()
        {
            WCGPGUIWndAcountGrid.instance.hideWnd();
            SLGBasicUIWnd<WCGPGUIWndSDKLogin, WCGPGUIMonoSDKLogin>.instance.hideWnd();
            SLGBasicUIWnd<WCGPGUIWndSDKLogining, WCGPGUIMonoSDKLogining>.instance.hideWnd();
            SLGBasicUIWnd<WCGPGUIWndSDKInit, WCGPGUIMonoSDKInit>.instance.hideWnd();
        }

        protected override void _onEnterView(SLGUIViewType _viewType)
        {
        }

        protected override void _onSceneCheckDone()
        {
        }

        private void _refreshView()
        {
            // Each case hides the windows a neighbouring view may have left up before showing its
            // own. SDK_INIT only shows its window, and any view not listed hides all four.
            switch (_m_eLoginView)
            {
                case UEWCGUISceneLoginViewEnum.SDK_INIT:
                    SLGBasicUIWnd<WCGPGUIWndSDKInit, WCGPGUIMonoSDKInit>.instance.showWnd();
                    break;
                case UEWCGUISceneLoginViewEnum.SDK_LOGIN:
                case UEWCGUISceneLoginViewEnum.LOGIN_FAIL:
                    // Both hides come before the show, so coming here from SDK_INIT or LOGINING
                    // leaves only the platform list up.
                    SLGBasicUIWnd<WCGPGUIWndSDKInit, WCGPGUIMonoSDKInit>.instance.hideWnd();
                    SLGBasicUIWnd<WCGPGUIWndSDKLogining, WCGPGUIMonoSDKLogining>.instance.hideWnd();
                    SLGBasicUIWnd<WCGPGUIWndSDKLogin, WCGPGUIMonoSDKLogin>.instance.showWnd();
                    break;
                case UEWCGUISceneLoginViewEnum.LOGINING:
                    WCGPGUIWndAcountGrid.instance.hideWnd();
                    SLGBasicUIWnd<WCGPGUIWndSDKLogin, WCGPGUIMonoSDKLogin>.instance.hideWnd();
                    SLGBasicUIWnd<WCGPGUIWndSDKLogining, WCGPGUIMonoSDKLogining>.instance.showWnd();
                    break;
                case UEWCGUISceneLoginViewEnum.DEFAULT:
                case UEWCGUISceneLoginViewEnum.ACCOUNT_SELECT:
                    SLGBasicUIWnd<WCGPGUIWndSDKLogining, WCGPGUIMonoSDKLogining>.instance.hideWnd();
                    _showAccountList();
                    break;
                case UEWCGUISceneLoginViewEnum.INPUT_ACCOUNT:
                    WCGPGUIWndAcountGrid.instance.hideWnd();
                    _inputAccount();
                    break;
                default:
                    WCGPGUIWndAcountGrid.instance.hideWnd();
                    SLGBasicUIWnd<WCGPGUIWndSDKLogin, WCGPGUIMonoSDKLogin>.instance.hideWnd();
                    SLGBasicUIWnd<WCGPGUIWndSDKLogining, WCGPGUIMonoSDKLogining>.instance.hideWnd();
                    SLGBasicUIWnd<WCGPGUIWndSDKInit, WCGPGUIMonoSDKInit>.instance.hideWnd();
                    break;
            }
        }

        /// <summary>
        /// The accounts used on this device; selecting one logs in with it.
        /// </summary>
        private void _showAccountList()
        {
            // Rebuilt on every show, so the rows match the saved accounts at that moment.
            List<LANRARIAAccountInfo> list = new List<LANRARIAAccountInfo>();
            foreach (WCGAccountInfo acc in WCGAccountMgr.instance.cloneList())
            {
                list.Add(new LANRARIAAccountInfo(acc.userName, acc.password, acc.playerInfo));
            }
            WCGPGUIWndAcountGrid.instance.onSelectAccount = _onSelectAccount;
            // The other-account button switches this scene's view, which hides the list and opens
            // the input box.
            WCGPGUIWndAcountGrid.instance.onAccountOp = () => enterScene(UEWCGUISceneLoginViewEnum.INPUT_ACCOUNT);
            WCGPGUIWndAcountGrid.instance.setAccountList(list);
            WCGPGUIWndAcountGrid.instance.showWnd();
        }

        /// <summary>
        /// Another account: its name, then its password, typed in the input box; the login stage logs in with them.
        /// </summary>
        private void _inputAccount()
        {
            // The password box opens from inside the name box's confirm. This works because the
            // box clears its old callback before calling it. Empty input is passed on as it is.
            WCGPGUIWndInputBox.instance.loadAndShowWnd("Account", "Next", string.Empty, _account =>
                WCGPGUIWndInputBox.instance.loadAndShowWnd("Password", "Login", string.Empty, _password =>
                    WCGPStageLogin.instance.loginLS(_account, _password)));
        }

        private void _onSelectAccount(string _account)
        {
            // Only the name travels through the list row; the full saved record for that name is
            // what the login stage gets.
            WCGPStageLogin.instance.loginLS(WCGAccountMgr.instance.getAccountInfo(_account));
        }
    }
}
