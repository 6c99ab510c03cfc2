using System;

namespace SLGGame
{
    /// <summary>
    /// Shows the pre-login notice; closing it quits the scene, which runs the quit delegates.
    /// </summary>
    public class WCGGGUIAddSceneBefroeNotice : _NORRADORBasicAdditionUIScene<WCGGGUIAddSceneBefroeNotice>
    {
        private NoticeInfo _m_niNotice;
        private Action _m_dQuitDelegate;

        public void EnterScene(NoticeInfo _notice)
        {
            _m_niNotice = _notice;
            enterScene();
        }

        /// <summary>
        /// Runs once, when the scene next quits.
        /// </summary>
        public void regQuitDelegate(Action _delegate)
        {
            _m_dQuitDelegate += _delegate;
        }

        protected override void _onEnterScene()
        {
            SLGBasicUIWnd<WCGGGUIWndBefroeNotice, WCGGGUIMonoBefroeNotice>.instance.showNotice(_m_niNotice, quitScene);
            setSceneInited();
        }

        protected override void _onQuitScene()
        {
            SLGBasicUIWnd<WCGGGUIWndBefroeNotice, WCGGGUIMonoBefroeNotice>.instance.hideWnd();
            Action quit = _m_dQuitDelegate;
            _m_dQuitDelegate = null;
            if (null != quit)
            {
                quit();
            }
        }

        protected override void _onSceneInited()
        {
        }
    }
}
