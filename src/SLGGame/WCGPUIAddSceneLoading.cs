using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The start's loading bar laid over the login stage. The bar climbs to each progress set (at
    /// INCREASE_SPEED a second while increase is on, at once when it is off) and shows its percentage;
    /// at 100% it goes.
    /// </summary>
    public class WCGPUIAddSceneLoading : _NORRADORBasicAdditionUIScene<WCGPUIAddSceneLoading>
    {
        private const float INCREASE_SPEED = 1f;

        private float _m_fTargetProgress;
        private float _m_fShowProgress;
        private bool _m_bIncrease = true;
        private _FrameTask _m_tFrameTask;

        public bool ProgressComplete
        {
            get { return _m_fShowProgress >= 1f; }
        }

        protected override void _onEnterScene()
        {
            _m_tFrameTask = new _FrameTask(this);
            ALMonoTaskMgr.instance.addNextFrameTask(_m_tFrameTask);
            SLGBasicUIWnd<WCGPGUIWndLoadingBk, WCGPGUIMonoLoadingBk>.instance.showWnd(setSceneInited);
            _refreshWnd();
        }

        protected override void _onQuitScene()
        {
            _m_tFrameTask = null;
            SLGBasicUIWnd<WCGPGUIWndLoadingBk, WCGPGUIMonoLoadingBk>.instance.hideWnd();
        }

        protected override void _onSceneInited()
        {
        }

        /// <summary>
        /// _process is 0..1; the bar never goes back (ResetProgress starts it again).
        /// </summary>
        public void setProcess(float _process, string _processStr)
        {
            _m_fTargetProgress = Mathf.Clamp01(Mathf.Max(_m_fTargetProgress, _process));
            if (!_m_bIncrease)
            {
                _m_fShowProgress = _m_fTargetProgress;
            }
            _refreshWnd();
        }

        public void SetProcessDone()
        {
            setProcess(1f, "100%");
        }

        public void ResetProgress()
        {
            _m_fTargetProgress = 0f;
            _m_fShowProgress = 0f;
            _m_bIncrease = true;
            _refreshWnd();
        }

        public void DisableIncrease()
        {
            _m_bIncrease = false;
            _m_fShowProgress = _m_fTargetProgress;
            _refreshWnd();
        }

        private void _onFrame()
        {
            // The bar is left once it has shown 100% for a frame; the next wait enters it again.
            if (ProgressComplete)
            {
                quitScene();
                return;
            }
            if (_m_fShowProgress < _m_fTargetProgress)
            {
                _m_fShowProgress = Mathf.Min(_m_fTargetProgress, _m_fShowProgress + INCREASE_SPEED * Time.unscaledDeltaTime);
                _refreshWnd();
            }
        }

        private void _refreshWnd()
        {
            if (!isEntered)
            {
                return;
            }
            SLGBasicUIWnd<WCGPGUIWndLoadingBk, WCGPGUIMonoLoadingBk>.instance.setProcess(_m_fShowProgress, string.Format("{0}%", (int)(_m_fShowProgress * 100 + 0.001f)));
        }

        private class _FrameTask : _IALBaseMonoTask
        {
            private WCGPUIAddSceneLoading _m_sScene;

            public _FrameTask(WCGPUIAddSceneLoading _scene)
            {
                _m_sScene = _scene;
            }

            public void deal()
            {
                if (!ReferenceEquals(_m_sScene._m_tFrameTask, this))
                {
                    return;
                }
                _m_sScene._onFrame();
                ALMonoTaskMgr.instance.addNextFrameTask(this);
            }
        }
    }
}
