namespace SLGGame
{
    /// <summary>
    /// The login UI scene: its view decides which login window shows (SDK platforms, SDK start-up, logging
    /// in, account list).
    /// </summary>
    public class WCGPUISceneLogin : _NORRADORBasicUIScene<WCGPUISceneLogin>
    {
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
            setSceneInited();
        }

        protected override void _onSceneInited()
        {
            _refreshView();
        }

        protected override void _onQuitScene()
        {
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
            switch (_m_eLoginView)
            {
                case UEWCGUISceneLoginViewEnum.SDK_INIT:
                    SLGBasicUIWnd<WCGPGUIWndSDKInit, WCGPGUIMonoSDKInit>.instance.showWnd();
                    break;
                case UEWCGUISceneLoginViewEnum.SDK_LOGIN:
                case UEWCGUISceneLoginViewEnum.LOGIN_FAIL:
                    SLGBasicUIWnd<WCGPGUIWndSDKInit, WCGPGUIMonoSDKInit>.instance.hideWnd();
                    SLGBasicUIWnd<WCGPGUIWndSDKLogining, WCGPGUIMonoSDKLogining>.instance.hideWnd();
                    SLGBasicUIWnd<WCGPGUIWndSDKLogin, WCGPGUIMonoSDKLogin>.instance.showWnd();
                    break;
                case UEWCGUISceneLoginViewEnum.LOGINING:
                    SLGBasicUIWnd<WCGPGUIWndSDKLogin, WCGPGUIMonoSDKLogin>.instance.hideWnd();
                    SLGBasicUIWnd<WCGPGUIWndSDKLogining, WCGPGUIMonoSDKLogining>.instance.showWnd();
                    break;
                default:
                    SLGBasicUIWnd<WCGPGUIWndSDKLogin, WCGPGUIMonoSDKLogin>.instance.hideWnd();
                    SLGBasicUIWnd<WCGPGUIWndSDKLogining, WCGPGUIMonoSDKLogining>.instance.hideWnd();
                    SLGBasicUIWnd<WCGPGUIWndSDKInit, WCGPGUIMonoSDKInit>.instance.hideWnd();
                    break;
            }
        }
    }
}
