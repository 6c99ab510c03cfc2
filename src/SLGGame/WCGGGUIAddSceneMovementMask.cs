namespace SLGGame
{
    /// <summary>
    /// The scene over the game that darkens all but the area a tutorial step points at.
    /// </summary>
    public class WCGGGUIAddSceneMovementMask : _NORRADORBasicAdditionUIScene<WCGGGUIAddSceneMovementMask>
    {
        private WCGGGUIMonoTutorialStep _m_oStep;

        public void enterScene(WCGGGUIMonoTutorialStep _step)
        {
            _m_oStep = _step;
            enterScene();
        }

        /// <summary>Leaves only when the step that entered it leaves.</summary>
        public void quitScene(WCGGGUIMonoTutorialStep _step)
        {
            if (null != _step && null != _m_oStep && _step != _m_oStep)
            {
                return;
            }
            quitScene();
        }

        protected override void _onEnterScene()
        {
            WCGGGUIWndMovementMask.instance.showWnd(setSceneInited);
        }

        protected override void _onQuitScene()
        {
            _m_oStep = null;
            WCGGGUIWndMovementMask.instance.hideWnd();
        }

        protected override void _onSceneInited()
        {
        }
    }
}
