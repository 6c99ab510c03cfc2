using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The game manager: the main camera mono, the login server address, the AI texts read at start, the
    /// remote resources checked before login, and the way back to the login stage. LANRARIAGame is its
    /// other name.
    /// </summary>
    public class WCGGame : Singleton<WCGGame>
    {
        private Dictionary<string, string> _m_dAIDic = new Dictionary<string, string>();
        private string _m_sConnectServerIpV4;
        private bool _m_bRemoveResInited;
        private float _m_fRemoveVersionDownloadProgress;
        private bool _m_bIsInTutorial;

        public float ServerTimeZone;

        public WCGMainCameraMono mainCamera
        {
            get { return _AALMonoMain.instance as WCGMainCameraMono; }
        }

        public bool isInTutorial
        {
            get { return _m_bIsInTutorial; }
        }

        public bool RemoveResInited
        {
            get { return _m_bRemoveResInited; }
        }

        /// <summary>
        /// 0 to 1 while the remote version list is read.
        /// </summary>
        public float RemoveVersionDownloadProgress
        {
            get { return _m_fRemoveVersionDownloadProgress; }
        }

        public void Init()
        {
            Singleton<GameInitJobMgr>.instance.Init();
        }

        public static void Quit()
        {
            Application.Quit();
        }

        public void openIsInTutorial()
        {
            _m_bIsInTutorial = true;
        }

        public void closeIsInTutorial()
        {
            _m_bIsInTutorial = false;
        }

        public void AddAI(string _name, string _content)
        {
            _m_dAIDic[_name] = _content;
        }

        public string GetAI(string _name)
        {
            string content;
            return _m_dAIDic.TryGetValue(_name, out content) ? content : null;
        }

        #region 登录服务器地址
        /// <summary>
        /// The address set by hand (debug panel), else the login server of the platform's settings.
        /// </summary>
        public string GetConnectServerIpV4()
        {
            if (!string.IsNullOrEmpty(_m_sConnectServerIpV4))
            {
                return _m_sConnectServerIpV4;
            }
            WCGPlatLoginInfo platInfo = null == mainCamera ? null : mainCamera.platInfo;
            return null == platInfo ? string.Empty : platInfo.connectServerIp;
        }

        public void SetConnectServerIpv4(string _ip)
        {
            _m_sConnectServerIpV4 = _ip;
        }

        public int GetConnectServerPort()
        {
            WCGPlatLoginInfo platInfo = null == mainCamera ? null : mainCamera.platInfo;
            return null == platInfo ? 0 : platInfo.connectServerPort;
        }
        #endregion

        #region 远程资源
        /// <summary>
        /// Reads the remote version list named by the PHP config; a config without one has nothing remote.
        /// </summary>
        public void InitRemoveGameRes()
        {
            _m_bRemoveResInited = false;
            _m_fRemoveVersionDownloadProgress = 0f;
            WCGPHPLoginConfig config = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig;
            if (null == config || string.IsNullOrEmpty(config.resUrl))
            {
                _onRemoveVersionInited(true);
                return;
            }
            SLGGameResModule.instance.initRemoteVersion(config.resUrl, _onRemoveVersionInited);
        }

        private void _onRemoveVersionInited(bool _isSuc)
        {
            // A failed list reaches the login stage through the resource module's download error.
            if (!_isSuc)
            {
                return;
            }
            _m_fRemoveVersionDownloadProgress = 1f;
            if (SLGGameResModule.instance.remoteVersionNum > 0)
            {
                SLGGameResModule.instance.setServerResVersion(SLGGameResModule.instance.remoteVersionNum.ToString());
            }
            _m_bRemoveResInited = true;
        }

        /// <summary>
        /// Downloads the bundles the remote list has newer, then goes on to the pre-login notice and the
        /// login once the notice request has answered.
        /// </summary>
        public void UpdateRemoveRes()
        {
            GameRemoveResUpdateProgress.ResetProgress();
            SLGGameResModule.instance.updateRemoteRes(_onUpdateRemoveResProcess, _onUpdateRemoveResDone);
        }

        private void _onUpdateRemoveResProcess(long _doneSize, long _totalSize)
        {
            if (_totalSize <= 0)
            {
                return;
            }
            float process = (float)(_doneSize * 1.0 / _totalSize);
            GameRemoveResUpdateProgress.SetProgress(process, string.Format("{0}%", (int)(process * 100)), string.Empty);
        }

        private void _onUpdateRemoveResDone()
        {
            GameRemoveResUpdateProgress.GameRemoveResUpdateDone();
            ALMonoTaskMgr.instance.addNextFrameTask(new _WaitBeforeNoticeTask());
        }

        private class _WaitBeforeNoticeTask : _IALBaseMonoTask
        {
            public void deal()
            {
                if (!WCGGameBeforeNoticeMgr.instance.isReqDone)
                {
                    ALMonoTaskMgr.instance.addNextFrameTask(this);
                    return;
                }
                WCGPStageLogin.instance.onReqGameBeforeNoticeData();
            }
        }
        #endregion

        /// <summary>
        /// Back to the login stage (switch account, relogin): both server connections close, and once the
        /// stage is ready the callback runs, or the login begins again when there is none.
        /// </summary>
        public void Login(Action _enterLoginStageCallback)
        {
            // A login again leaves a game stage: the windows shown in it close (the top layer's loading bars, popups
            // and version are the application's own), its running tutorial ends and the tutorial progress is the
            // tables' start again, for the next player's guide info to fill.
            if (ALGameStageCore.instance.curGameStage is _NORRADORBasicGameStage)
            {
                SlgUIType.hideAllBelow(EALUIWndLayer.TOP);
                Singleton<WCGOutCombatTutorialMgr>.instance.clear();
                Singleton<TutorialMgr>.instance.InitRefData();
            }
            if (null != WCGLSClientListener.instance)
            {
                WCGLSClientListener.instance.logout();
            }
            if (null != WCGGSClientListener.instance)
            {
                WCGGSClientListener.instance.logout();
            }
            WCGPStageLogin.instance.enterStage();
            WCGPStageLogin.instance.regInitDelegate(() =>
            {
                if (null != _enterLoginStageCallback)
                {
                    _enterLoginStageCallback();
                }
                else
                {
                    WCGPStageLogin.instance.BeginLogin();
                }
            });
        }
    }
}
