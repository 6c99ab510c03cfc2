/*
 * Bootstraps the game from the main camera's MonoBehaviour. On start it locks the screen to
 * landscape, picks a canvas scaling mode from the UI camera's aspect, keeps the cameras across
 * scene loads and initialises core managers; it then asks the SDK for permissions while a PHP
 * config download starts alongside. From the permission callback onward, startup is a chain of
 * callbacks, each reporting a milestone event and moving the loading bar from 10% to 100%. Step
 * counters join the asynchronous branches: platform and game resources must both load before the
 * login stage, and reference data and bundled-resource expansion must both finish before the final
 * remote-resource wait.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using GarvaFen;
using Debug = UnityEngine.Debug;
using Object = System.Object;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Random = UnityEngine.Random;
using UnityEngine.EventSystems;

namespace SLGGame
{
    public partial class WCGMainCameraMono : _AALMonoMain
    {
        /// <summary>
        /// Creates the step counters up front; _launch and _startGameInit reset and reuse theirs,
        /// while onPlatLanguageInitDone replaces expandStepCounter with a fresh one.
        /// </summary>
        public WCGMainCameraMono()
        {
            _resInitStepCounter = new ALStepCounter();

            expandStepCounter = new ALStepCounter();
            _m_scInitPHPInfo = new ALStepCounter();
        }
        
        public override void onClientScreenOnSize(int _newWidth, int _newHeight)
        {
        }

        protected override void _onALGUICatchMouse()
        {
        }

        protected override void _dealMouseActionWhenALGUIDidNotCatchMouse()
        {
            
        }
        
        /// <summary>
        /// Attaches the SDK access component to this GameObject if it is not there yet.
        /// </summary>
        private void Awake()
        {
            WCGCommon.AddMissingComponent<WCGUnitySDKAccess>(this.gameObject);
        }
        
        // 改变CanvasScaler
        private void SetCanvasScalerMatch()
        {
            // 摄像机正对的物体z轴应该为0，等价于z距离为camMain.transform.position.z
            try
            {
                // If either the camera or the scaler is missing, the scaler's match setting is
                // left unchanged.
                if (uiCamera == null)
                {
                    return;
                }
                if (canvasScaler == null)
                {
                    return;
                }
                // Projects the viewport's top-right corner onto the plane at the camera's z
                // distance. The bottom-left is then mirrored about the camera centre, so width
                // over height equals the visible aspect ratio.
                Vector3 screenTopRight = uiCamera.ViewportToWorldPoint(new Vector3(1, 1, Mathf.Abs(uiCamera.transform.position.z)));
                float xbottomLeft = uiCamera.transform.position.x - (screenTopRight.x - uiCamera.transform.position.x);
                float xtopRight = screenTopRight.x;
                float ybottomLeft = uiCamera.transform.position.y - (screenTopRight.y - uiCamera.transform.position.y);
                float ytopRight = screenTopRight.y;
                float uiWs = xtopRight - xbottomLeft;
                float uiHs = ytopRight - ybottomLeft;
                float deviceWs = uiWs / uiHs;
                float defaultWs = 1.8f;
                float val = deviceWs - defaultWs;
                // Matches height (1) for aspects above about 1.7 and width (0) otherwise. For
                // 16:9, 1.778 - 1.8 = -0.022 is inside the 0.1 band, so height is used; for 4:3,
                // 1.333 - 1.8 = -0.467, so width is used.
                if (Mathf.Abs(val) < 0.1f || val > 0.1f)
                {
                    canvasScaler.matchWidthOrHeight = 1;
                } else
                {
                    canvasScaler.matchWidthOrHeight = 0;
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged, so startup carries on with whatever match value the
                // scaler already had.
                Debug.LogErrorFormat("SetCanvasScalerMatch exception Message:{0}", ex.Message);
            }
        }

        protected override void _onStart()
        {
            // Auto-rotation is allowed only between the two landscape orientations.
            Screen.orientation = UnityEngine.ScreenOrientation.AutoRotation;
            Screen.autorotateToLandscapeLeft = true;
            Screen.autorotateToLandscapeRight = true;
            Screen.autorotateToPortrait = false;
            Screen.autorotateToPortraitUpsideDown = false;
            SetCanvasScalerMatch();
            // Each processAD call reports one startup milestone, sent as the step it names
            // completes.
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.CanvasScaler_Done, String.Empty);
            try
            {
                // Camera setup has its own try block, so a failure here is logged and WCGGame, the
                // UI types and SDK registration below still initialise.
                _m_cMainCamera = this.GetComponent<Camera>();
                WCGCameraController.instance.setControlCamera(_m_cMainCamera);
                // Keeps the UI and exhibition cameras alive when later scenes load.
                DontDestroyOnLoad(uiCamera);
                DontDestroyOnLoad(tutorialExhibitionCamera);
                DontDestroyOnLoad(heroExhibitionCamera);
                // 自动休眠，默认情况下是关闭的，防止里面GUI，包括我们的Loading界面，
                // 一段时间未响应，进行休眠，我们的预制体里面写了休眠后再唤醒的处理
                Screen.sleepTimeout = SleepTimeout.NeverSleep;
                WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.Cameras_Init_Done, String.Empty);
            }
            catch (Exception ex)
            {
                Debug.LogErrorFormat("camera init exception message:{0}", ex.Message);
            }

            // 初始化GameMgr
            WCGGame.instance.Init();
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.WcgGame_Init_Done, String.Empty);
            SlgUIType.Init();
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.UIType_Init_Done, String.Empty);
            WCGSingleton<WCGSDKProtocolMgr>.instance.regSDKProtocol();
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.LAUNCH, String.Empty);
            // Startup continues in SDKInit once the permission request calls back.
            WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.reqPermessions(SDKInit);
            
            // The PHP config download starts now, without waiting for the permission callback;
            // WaitforPHPInfo later waits on its result.
            _initPHPInfo();
        }
        
        /// <summary>
        /// Permission callback: initialises the help manager, then starts resource loading through
        /// _launch.
        /// </summary>
        public void SDKInit()
        {
            Singleton<AIHelpMgr>.instance.Init();
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.PLUGINS_SDK_INIT_DONE, String.Empty);
            _launch();
        }

        private void _launch()
        {
            ALMonoTaskMgr.instance.addNextFrameTask(
                new ALCommonActionMonoTask(
                    () =>
                    {
                        // Resets the counter so that the two callbacks below, one from platform
                        // resources and one from game resources, trigger _onPlatResInit once both
                        // have reported, in either order.
                        _resInitStepCounter.resetStepInfo();
                        _resInitStepCounter.chgTotalStepCount(2);
                        _resInitStepCounter.regAllDoneDelegate(_onPlatResInit);
                        WCGPlatResCore.instance.init(_resInitStepCounter.addDoneStepCount, false);
                        bool isFullRes = ALSOGlobalSetting.Instance.isFullGameRes;
                        SLGGameResModule.instance.init(_resInitStepCounter.addDoneStepCount, isFullRes);
                    }));

            // Debug flags are copied from the global setting; the debug prefab is spawned only
            // when showing debug is enabled and a prefab is assigned.
            wcgGameSetting.showDebug = ALSOGlobalSetting.Instance.isShowDebug;
            wcgGameSetting.printProtocol = ALSOGlobalSetting.Instance.printProtocol;
            if (wcgGameSetting.showDebug && wcgGameSetting.debug != null)
            {
                GameObject.Instantiate(wcgGameSetting.debug);
            }
            // Starts the two self-requeuing tasks that broadcast UPDATE every frame and
            // TimerInSecond about once a second.
            ALMonoTaskMgr.instance.addNextFrameTask(new WCGMonoTaskFrameCall());
            ALMonoTaskMgr.instance.addNextFrameTask(new WCGMonoTaskTimerInSecondCall());
        }

        protected override void _onPreGuiUpdate()
        {
        }

        protected override void _onUpdate()
        {
            // Input is polled before the camera controller's frame check within the same update.
            Singleton<WCGInputListener>.instance.Update();
            WCGCameraController.instance.frameCheck();
        }

        public void OnApplicationQuit()
        {
            // On quit, logs out of each client listener that exists, discards the expansion dealer
            // if one was created, and clears the language databases and the byte cache.
            if (WCGLSClientListener.instance != null)
            {
                WCGLSClientListener.instance.logout();
            }

            if (WCGGSClientListener.instance != null)
            {
                WCGGSClientListener.instance.logout();
            }

            if (_m_aepAutoExpandDealer != null)
            {
                _m_aepAutoExpandDealer.discard();
            }

            SLGLanguageSqlite.instance.clear();
            SLGPlatLanguageSqlite.instance.clear();
            ByteArrayCache.Instance.Reset();
            Debug.Log("程序退出！");
        }

        public WCGPlatLoginInfo platInfo
        {
            get
            {
                // Returns the first non-null entry whose platType equals the global platType, or
                // null when none matches. The list is scanned again on every read.
                List<WCGPlatLoginInfo> platInfoList = ALSOGlobalSetting.Instance.platInfoList;
                for (int i = 0; i < platInfoList.Count; ++i)
                {
                    WCGPlatLoginInfo temp = platInfoList[i];
                    if (temp == null)
                    {
                        continue;
                    }
                    if (temp.platType == ALSOGlobalSetting.Instance.platType)
                    {
                        return temp;
                    }
                }
                return null;
            }
        }

        public void setAudioListenerPos(Vector3 _pos)
        {
            if (null == audioListenerGo
                || null == audioListenerGo.transform)
            {
                return;
            }
            // Places the listener at this camera's world position plus _pos; for example, a camera
            // at (0,10,-5) with _pos (0,0,5) gives (0,10,0).
            audioListenerGo.transform.position = this.transform.position + _pos;
        }

        public void setAudioListenerPos(float _zDis)
        {
            if (null == audioListenerGo
                || null == audioListenerGo.transform)
            {
                return;
            }

            // Unlike the Vector3 overload, this sets the local position, _zDis units along the
            // local forward axis; for example, 3 gives (0,0,3).
            audioListenerGo.transform.localPosition = Vector3.forward * _zDis;
        }

        public void resetAudioListenerPos()
        {
            if (null == audioListenerGo
                || null == audioListenerGo.transform)
            {
                return;
            }

            // Zeroes the listener's local position.
            audioListenerGo.transform.localPosition = Vector3.zero;
        }

        #region plat

        /// <summary>
        /// Runs when both platform and game resources have reported done. It shows the version and
        /// loading scenes, then defers the language setup by one frame.
        /// </summary>
        protected void _onPlatResInit()
        {
            WCGPUIAddSceneVersion.instance.enterScene();
            WCGPUIAddSceneLoading.instance.enterScene();
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.LOCALRES_INI_DONE, String.Empty);
            ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(InitPlatLanguage));
        }

        private void InitPlatLanguage()
        {
            // Login common info is initialised only after the platform language database is ready.
            // Its success callback continues startup, and its failure callback stops it with
            // plat_res_init_error.
            SLGPlatLanguageSqlite.instance.initDB(() => {WCGPLoginCommonInfo.instance.init(onPlatLanguageInitDone, _onPlatInitFail);});
        }

        private void onPlatLanguageInitDone()
        {
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.PLAT_LANGUAGE_INIT_DONE, String.Empty);
            // A fresh counter that needs two steps: one from InitAllRefCore below, and one from
            // _processExpandGameRes or _onExpandDone, whichever path runs. Both must report before
            // _onAllInited is called.
            expandStepCounter = new ALStepCounter();
            expandStepCounter.chgTotalStepCount(2);
            expandStepCounter.regAllDoneDelegate(_onAllInited);
            WCGSingleton<WCGPRefCoreMgr>.instance.InitAllRefCore(expandStepCounter.addDoneStepCount);
            //播放键点音效
            Singleton<PlayAudioMgr>.instance.regClickDelegate();
            
            WCGPStageLogin.instance.enterStage();
            // Game init starts from the login stage's init callback, one frame after the bar is
            // set to 10%.
            WCGPStageLogin.instance.regInitDelegate(
                () =>
                {
                    WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.ENTER_STAGELOGIN, String.Empty);
                    LoginMono.FreezeSpineActor(false);
                    GameInitProgress.SetProgress(0.1f, "10%", "#game_init");
                    ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(_startGameInit));
                });
        }

        /// <summary>
        /// Restarts the init chain after a failure. StopAllCoroutines cancels a running config
        /// download and the WaitforPHPInfo wait, so the download is restarted if it has not
        /// succeeded; otherwise the post-download steps are rerun directly. The login stage is
        /// re-entered only if needed, and then _startGameInit waits again.
        /// </summary>
        public void Retry()
        {
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.USER_Execute_Retry, String.Empty);
            StopAllCoroutines();
            if (!WCGSingleton<WCGPHPConfigMgr>.instance.isDownloadSuc)
            {
                _initPHPInfo();
            }
            else
            {
                phpconfigDownloadDone();
            }
            
            if (!WCGPStageLogin.instance.isEntered)
            {
                WCGPStageLogin.instance.enterStage();
            }
            _startGameInit();
        }
        
        private void _startGameInit()
        {
            // Reset on every call, so when Retry reruns this, no count from an earlier attempt
            // carries over. The single step is supplied by _OnUpdateSDKSuc at the end of the SDK
            // chain.
            _m_scInitPHPInfo.resetStepInfo();
            _m_scInitPHPInfo.chgTotalStepCount(1);
            _m_scInitPHPInfo.regAllDoneDelegate(_processExpandGameRes);
            StartCoroutine(WaitforPHPInfo());
        }
        
        private void _initPHPInfo()
        {
            Debug.Log("开始下载php配置");
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.DOWNLOAD_PHPCONFIG_BEGIN, String.Empty);
            // The coroutine runs on this MonoBehaviour, so StopAllCoroutines in Retry also stops
            // it; phpconfigDownloadDone is passed in as its callback.
            StartCoroutine(WCGSingleton<WCGPHPConfigMgr>.instance.DownloadPhpConfigTxtCoroutine(phpconfigDownloadDone));
        }
        
        private void phpconfigDownloadDone()
        {
            if (WCGSingleton<WCGPHPConfigMgr>.instance.isDownloadSuc)
            {
                WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.DOWNLOAD_PHPCONFIG_SUC, String.Empty);
            }
            Debug.Log("开始下载远程version");
            // The remote version init and the notice request run whether or not the download flag
            // is set; only the success event depends on it.
            WCGGame.instance.InitRemoveGameRes();
            Debug.Log("开始请求公告");
            WCGPStageLogin.instance.ReqGameBeforeNotice();
        }
        
        private IEnumerator WaitforPHPInfo()
        {
            GameInitProgress.SetProgress(0.2f, "20%", "#game_init");
            // 前置协议要用到PHP的配置项，没有配置项，不能做SDK初始化等的其他事
            if (WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin())
            {
                // With SDK login, this waits every frame until the config succeeds. A failure is
                // reported once, when it happens; the wait goes on through the player's retry.
                bool _wasFailed = false;
                while (!WCGSingleton<WCGPHPConfigMgr>.instance.isDownloadSuc)
                {
                    // _wasFailed follows the flag every frame, so if a retry clears the failure
                    // and the download then fails again, that new failure is reported as well.
                    if (WCGSingleton<WCGPHPConfigMgr>.instance.isDonwloadFail && !_wasFailed)
                    {
                        WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.PHPConfig_Download_Fail, String.Empty);
                    }
                    _wasFailed = WCGSingleton<WCGPHPConfigMgr>.instance.isDonwloadFail;
                    yield return null;
                }
                // One extra frame passes after success before the version check.
                yield return null;
            }
            
            // Without SDK login, the config is not awaited and the chain goes straight to the
            // version check.
            CheckClientVersion();
        }

        private bool _checkClientResVersion()
        {
            Debug.Log("TODO 检查客户端和服务端资源版本是否一致!!");
            return true;
        }
        
        private void CheckClientVersion()
        {
            
            // The storage-size query is sent without waiting; its result arrives in
            // _retStorageSize independently of the version check.
            WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.reqStorageSizeByPath(Application.persistentDataPath, _retStorageSize);

            if (!_checkClientResVersion())
            {
                return;
            }
            
            // 读取配置出错
            if (WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin()
                && !WCGSingleton<WCGPHPConfigMgr>.instance.isDownloadSuc)
            {
                WCGPStageLogin.OnFailProcess(LoginStageError.download_php_config_error);
                return;
            }

            GameInitProgress.SetProgress(0.3f, "30%", "#game_init");
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.CHECKCLIENTVERSON_BEGIN, String.Empty);
            // Continues in _onCheckClientVersionUpdateFinish. From here, each step's callback
            // calls the next, raising the bar by 10% each time up to 80%.
            WCGSingleton<WCGClientVersionUpdateMgr>.instance.checkClientVersion(_onCheckClientVersionUpdateFinish);
        }

        private void _retStorageSize(bool _isSuc, long _size)
        {
            if (!_isSuc)
            {
                Debug.LogError("SDK获取存储器容量失败");
                return;
            }
        }

        // 客户端版本文本和整包号文本检测
        private void _onCheckClientVersionUpdateFinish()
        {
            GameInitProgress.SetProgress(0.4f, "40%", "#game_init");
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.CHECKCLIENTVERSON_DONE, String.Empty);
            // 包体检测
            if (WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin())        
            {
                WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.reqSDKConfig(_onSDKConfigSuc);
            }
            else
            {
                _onSDKConfigSuc();
            }
        }

        private void _onSDKConfigSuc()
        {
            Debug.Log("--------_onSDKConfigSuc");
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.READ_DEVICE_INFO_SUC, String.Empty);
            GameInitProgress.SetProgress(0.5f, "50%", "#game_init");
            // Both branches load the SDK reference data; the SDK-login branch only adds the start
            // event.
            if (WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin())
            {
                WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.READ_SDK_REFDATA_START, String.Empty);
                WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.reqLoadSDKRefdata(_onLoadSDKRefDataSuc);
            }
            else
            {
                WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.reqLoadSDKRefdata(_onLoadSDKRefDataSuc);
            }
        } 
        
        // 检测SDK的版本更新
        private void _onLoadSDKRefDataSuc()
        {
            Debug.Log("--------_onLoadSDKRefDataSuc");
            GameInitProgress.SetProgress(0.6f, "60%", "#game_init");

            // Without SDK login, SDK init is skipped and _onInitSDKSuc is called directly.
            if (WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin())
            {
                WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.READ_SDK_REFDATA_SUC, String.Empty);
                WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.reqInitSDK(_onInitSDKSuc);
            }
            else
            {
                _onInitSDKSuc();
            }
            
        }

        private void _onInitSDKSuc()
        {
            GameInitProgress.SetProgress(0.7f, "70%", "#game_init");
            // The bar moves to 70% and then 80% in the same call, because _OnUpdateSDKSuc is
            // called synchronously.
            _OnUpdateSDKSuc();
        }
        
        private void _OnUpdateSDKSuc()
        {
            GameInitProgress.SetProgress(0.8f, "80%", "#game_init");
            if (WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin())
            { 
                WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.UPDATE_SDK_SUC, String.Empty);
            }
            // This single step completes _m_scInitPHPInfo, which then calls _processExpandGameRes.
            _m_scInitPHPInfo.addDoneStepCount();
        }
        
        
        #region 随包资源解压

        private void _processExpandGameRes()
        {
            GameInitProgress.SetProgress(0.9f, "90%", "#game_init");
            // Bundled resources are expanded only for full-resource builds that do not use LZ4; in
            // every other case the expansion step counts as done at once.
            if (ALSOGlobalSetting.Instance.isFullGameRes)
            {
                if (ALSOGlobalSetting.Instance.isUseLz4)
                {
                    expandStepCounter.addDoneStepCount();
                }
                else
                {
                    string tagName = "wcg_auto_expand";
                    long assetVersionNum = ExportSetting.instance.autoExpandResNum;

                    // The dealer is built from the export setting's expansion number and the game
                    // resource module's patch info. Its errors go to the login stage until
                    // _onExpandDone unregisters them.
                    _m_aepAutoExpandDealer = new ALAutoExpandPack(assetVersionNum, tagName, SLGGameResModule.instance._patchInfo.patchPath, SLGGameResModule.instance._patchInfo);
                    WCGPStageLogin.instance.RegExpandGameResErrorProcess(_m_aepAutoExpandDealer);
                    _m_aepAutoExpandDealer.init(_onStartExpand, _onExpandGameRes, _onExpandDone);
                }
            }
            else
            {
                expandStepCounter.addDoneStepCount();
            }
        }

        protected void _onStartExpand()
        {
            GameLocalResExpandProgress.SetProgress(0f, "0%", "#Unziping");
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.DECOMPRESSION_GAMERES_BEGIN, String.Empty);
        }

        protected void _onExpandGameRes(long _unzipSize, long _totalSize)
        {
            // Ratio of unpacked to total bytes, computed as a double; for example, 30 of 120 gives
            // 0.25. The label stays empty while expansion runs.
            double progress = _unzipSize * 1.0 / _totalSize;
            GameLocalResExpandProgress.SetProgress(((float)progress), String.Empty, null);
        }

        private void _onExpandDone(long _expandVersionNum)
        {
            GameLocalResExpandProgress.SetProgress(1f, "100%", "#Unziping");
            // Saves the expanded version number before the expansion step is counted.
            ExportSetting.instance.setAutoExpandAssetVersion(_expandVersionNum);
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.DECOMPRESSION_GAMERES_SUC, String.Empty);
            Debug.Log("完成解压随包资源");
            WCGPStageLogin.instance.UnRegExpandGameResErrorProcess(_m_aepAutoExpandDealer);
            expandStepCounter.addDoneStepCount();
        }

        /// <summary>
        /// Runs once both the reference data and the expansion step have reported on
        /// expandStepCounter.
        /// </summary>
        protected void _onAllInited()
        {
            Debug.Log("---------------- _onAllInited");
            StartCoroutine(WaitForRemoveVersionInitd());
        }
        
        private string GetTipText()
        {
            // On first use, builds four variants of the "#game_init" text with its ellipsis
            // replaced by zero to three dots. Later calls return them in turn to animate the dots:
            // 0, 1, 2, 3, then 0 again.
            if (tipText == null)
            {
                tipText = new string[4];
                string txt = SLGLanguageSqlite.instance.getLanguage("#game_init");
                tipText[0] = txt.Replace("…", String.Empty);
                tipText[1] = txt.Replace("…", ".");
                tipText[2] = txt.Replace("…", "..");
                tipText[3] = txt.Replace("…", "...");
            }
            if (tipText.Length == 0)
                return String.Empty;
            // _index keeps growing across calls, and the modulo maps it back into range; for
            // example, 6 becomes 2.
            int index = _index % tipText.Length;
            _index++;
            if (index < tipText.Length)
            {
                return tipText[index];
            }
            return tipText[tipText.Length - 1];
        }


        private IEnumerator WaitForRemoveVersionInitd()
        {
            // With SDK login, waits for remote resources and maps their download progress onto the
            // last tenth of the bar; for example, 0.5 becomes 0.95.
            if (WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin())       
            {
                float preTime = Time.realtimeSinceStartup;
                while (!WCGGame.instance.RemoveResInited)
                {
                    float progress = WCGGame.instance.RemoveVersionDownloadProgress * 0.1f + 0.9f;  // 90% - 100%
                    float offsetTime = Time.realtimeSinceStartup - preTime;
                    // The loop checks every frame, but the bar and the dot animation update at
                    // most once per half second of real time.
                    if (offsetTime > 0.5f)
                    {
                        var txt = GetTipText();
                        GameInitProgress.SetProgress(progress, String.Empty, txt);
                        preTime = Time.realtimeSinceStartup;
                    }
                    yield return null;
                }
            }

            // Without SDK login, the wait is skipped and the bar jumps straight to 100%.
            GameInitProgress.SetProgress(1f, String.Empty, String.Empty);
            GameInitProgress.GameInitDone();
            UpdateRemoveRes();
        }

        private void UpdateRemoveRes()
        {
            WCGGame.instance.UpdateRemoveRes();
        }
        #endregion
        
        
        /// <summary>
        /// Failure callback of the login common info init; it reports the failure and stops startup
        /// with plat_res_init_error.
        /// </summary>
        protected void _onPlatInitFail()
        {
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.PLAT_LANGUAGE_INIT_FAIL, String.Empty);
            Debug.LogError("Plat Init Fail!");
            WCGPStageLogin.OnFailProcess(LoginStageError.plat_res_init_error);
        }

        #endregion
        
        // 随包资源成功解压后需要的计数器(异步要等所有异步初始化完成后才能走后续流程)
        private ALStepCounter expandStepCounter;
        // 请求公告和私信配置信息用的计数器
        private ALStepCounter _m_scInitPHPInfo;

        /// <summary>
        /// Re-queues itself after each run, so UPDATE is broadcast once per frame for as long as
        /// the task manager keeps running tasks.
        /// </summary>
        public class WCGMonoTaskFrameCall : _IALBaseMonoTask
        {
            public WCGMonoTaskFrameCall()
            {
            }

            public void deal()
            {
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE, null);
                ALMonoTaskMgr.instance.addNextFrameTask(this);
            }
        }
        
        public class WCGMonoTaskTimerInSecondCall : _IALBaseMonoTask
        {
            private float startTime;
            public WCGMonoTaskTimerInSecondCall()
            {
                startTime = Time.realtimeSinceStartup;
            }
            
            public void deal()
            {
                // Fires once more than one second has passed, then restarts the count from the
                // current time, so intervals run slightly over a second; for example, frames at
                // 0.98 and 1.01 fire at 1.01, and the next count starts there.
                if(Time.realtimeSinceStartup - startTime > 1F)
                {
                    startTime = Time.realtimeSinceStartup;
                    SlgMsgSend.SendMsg(SlgMsgType.TimerInSecond,null);
                }
                ALMonoTaskMgr.instance.addNextFrameTask(this);
            }
        }
    }
}
