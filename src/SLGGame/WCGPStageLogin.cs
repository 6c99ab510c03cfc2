/*
 * Runs the login stage of startup: entering it shows the login background and loads the login
 * scene, and the loaded scene's circle add-scene completes a one-step counter that hooks download
 * errors and marks the stage inited. Callers then fetch and show any pre-login notice, which leads
 * on to _judgeAutoLogin and _showLoginSceneInitState. That method picks SDK login (stored game
 * token or a platform request) or local account selection. Every login goes through
 * WCGLSClientListener.login with a numeric mode: 1 for SDK, 4 for account, 2 for token, and 6 for
 * token during maintenance. Failures reach static OnFailProcess, which records LoginError on the
 * shared instance and shows a message whose button usually calls reTry; setLaunchGameProcess stays
 * silent until reTry clears the error.
 */
using GarvaFen;
using System;
using System.IO;
using UnityEngine;
using XLua;

namespace SLGGame
{
    [Hotfix]
    public class WCGPStageLogin : _AALBasicGameStage
    {
        /// <summary>
        /// Set by OnFailProcess and reset to none by reTry; any other value makes
        /// setLaunchGameProcess return at once.
        /// </summary>
        LoginStageError _m_LoginError;
        /// <summary>
        /// Gates setStageInited: _onEnterLoadingScene sets its total to one step, and the circle
        /// add-scene's init delegate supplies that step.
        /// </summary>
        ALStepCounter _m_scStepCounter = new ALStepCounter();
        /// <summary>
        /// Set false when ReqGameBeforeNotice sends the request and true in its callback; no other
        /// member of this class reads it.
        /// </summary>
        private bool reqBeforeNoticeDone = false;

        protected WCGPStageLogin()
        {
        }

        #region 成员
        public LoginStageError LoginError
        {
            get
            {
                return this._m_LoginError;
            }

        }

        /// <summary>
        /// Created eagerly. The static members OnFailProcess and reTry read this field directly
        /// rather than through the getter.
        /// </summary>
        private static WCGPStageLogin _g_instance = new WCGPStageLogin();
        public static WCGPStageLogin instance
        {
            get
            {
                if (_g_instance == null)
                {
                    _g_instance = new WCGPStageLogin();
                }

                return _g_instance;
            }

        }
        #endregion

        #region 处理函数
        /// <summary>
        /// The background is shown only when the main mono exposes one; _onEnterLoadingScene is
        /// passed as the callback for entering the login scene chosen by loginSceneIndex.
        /// </summary>
        protected override void _onEnterStage()
        {
            var loginBG = (_AALMonoMain.instance as WCGMainCameraMono).loginBG;
            if (loginBG != null)
            {
                loginBG.SetActive(true);
            }
            WCGPTDSceneNormal.instance.enterScene(WCGPLoginCommonInfo.instance.obj.loginSceneIndex, _onEnterLoadingScene);
        }

        /// <summary>
        /// 设置载入游戏过程
        /// </summary>
        /// <param name="_process">载入进度值（0 ~ 1]</param>
        /// <param name="_isDone">if set to <c>true</c> [_is done].</param>
        public void setLaunchGameProcess(float _process, string _processStr, string _processTipKey, bool _isDone = false)
        {
            // OnFailProcess records the error and closes the loading UI, so this return keeps
            // later progress calls from reopening it until reTry resets the error.
            if (instance.LoginError != LoginStageError.none)
            {
                return;
            }

            //首次设置，打开载入状态UI
            if (!_NORRADORBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.isEntered)
            {
                _AALBasicGameStage curStage = ALGameStageCore.instance.curGameStage;
                // The loading UI is opened only while the login stage is current; from any other
                // stage the first call returns without setting progress.
                if (curStage is WCGPStageLogin)
                {
                    _NORRADORBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.enterScene();
                }
                else
                {
                    return;
                }
            }
            _NORRADORBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.setProcess(_process, _processStr);
            // A tip key that starts with '#' or has '$' as its second character is translated
            // through the language table, so "#logining" is looked up; other text is shown as
            // given, and null or empty clears the tip.
            if (!String.IsNullOrEmpty(_processTipKey))
            {
                if (_processTipKey[0] == '#' || _processTipKey[1] == '$')
                    WCGPGUIWndLoadingBk.instance.setLoadingTxt(SLGLanguageSqlite.instance.getLanguage(_processTipKey));
                else
                    WCGPGUIWndLoadingBk.instance.setLoadingTxt(_processTipKey);
            }
            else
                WCGPGUIWndLoadingBk.instance.setLoadingTxt(String.Empty);
        }

        private void _onEnterLoadingScene()
        {
            // Reset comes first so counts from an earlier entry into the stage don't carry over;
            // one done step then fires _onStageInitStepDone.
            this._m_scStepCounter.resetStepInfo();
            this._m_scStepCounter.chgTotalStepCount(1);
            this._m_scStepCounter.regAllDoneDelegate(_onStageInitStepDone);

            _NORRADORBasicAdditionUIScene<GUIAddSceneCircle>.instance.enterScene();
            _NORRADORBasicAdditionUIScene<GUIAddSceneCircle>.instance.regInitDelegate(this._m_scStepCounter.addDoneStepCount);

        }

        /// <summary>
        /// The flag is cleared before the request so that it turns true only when
        /// RetGameBeforeNotice runs for this request.
        /// </summary>
        public void ReqGameBeforeNotice()
        {
            reqBeforeNoticeDone = false;
            WCGSingleton<WCGGameBeforeNoticeMgr>.instance.reqGameBeforeNotice(RetGameBeforeNotice);

        }

        private void RetGameBeforeNotice()
        {
            reqBeforeNoticeDone = true;

        }

        public void onReqGameBeforeNoticeData()
        {
            // Reports the notice-data event before deciding whether a notice exists.
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.GETDATA_START_GAME_BEFORE_NOTICE, String.Empty, true);
            _judgeAndShowNotice();

        }

        protected void _judgeAndShowNotice()
        {

            // With a notice, login continues only after the user quits the notice scene; without
            // one it continues at once. Each path reports its own event index.
            if (WCGSingleton<NoticeMgr>.instance.hasBeforeNotice)
            {
                WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.ENTERSCENE_GAME_BEFORE_NOTICE, String.Empty, true);

                _NORRADORBasicAdditionUIScene<WCGGGUIAddSceneBefroeNotice>.instance.EnterScene(WCGSingleton<NoticeMgr>.instance.beforeNotice);
                _NORRADORBasicAdditionUIScene<WCGGGUIAddSceneBefroeNotice>.instance.regQuitDelegate(() =>
                {
                    // The continuation runs as a mono task with 0.2f as its argument, not directly
                    // inside the quit callback.
                    ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() =>
                    {
                        WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.QUITSCENE_GAME_BEFORE_NOTICE, String.Empty, true);
                        _judgeAutoLogin();
                    }), 0.2f);

                });
            }
            else
            {
                WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.NO_GAME_BEFORE_NOTICE_STARTLOGIN, String.Empty, true);
                _judgeAutoLogin();
            }
        }

        protected void _judgeAutoLogin()
        {
            // SDK登录下记录上一次的登录状态
            if (WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin())
            {
                LoginMono.FreezeSpineActor(true);
            }


            // Token settings are loaded here, before BeginLogin, because the SDK branch of
            // _showLoginSceneInitState reads HasLoginToken, GetLoginUID and GetLoginToken.
            WCGLoginTokenSetting.instance.init();

            BeginLogin();

        }

        /// <summary>
        /// Public entry that skips the notice and auto-login steps and goes straight to the login
        /// UI.
        /// </summary>
        public void BeginLogin()
        {
            // 显示登录界面
            _showLoginSceneInitState();
        }

        // 显示登录界面
        protected void _showLoginSceneInitState()
        {
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.GAME_LOGIN, String.Empty, true);

            // 使用SDK平台登录
            if (WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin())
            {
                // Progress starts at 10% before any request is sent, so the loading UI is open
                // while the SDK or token login runs.
                startLoginWait();
                // GUEST is the default; a pending re-auto-login supplies its stored type, but only
                // GUEST, GOOGLE or FACEBOOK are kept, and any other type falls back to GUEST. The
                // flag is cleared so the stored type is used once.
                EWCGAppLoginPlatformType loginPlatformType = EWCGAppLoginPlatformType.GUEST;

                if (WCGSingleton<WCGSDKDataMgr>.instance.isReAutoLogin)
                {
                    loginPlatformType = WCGSingleton<WCGSDKDataMgr>.instance.reAutoLoginType;
                    if (loginPlatformType != EWCGAppLoginPlatformType.GUEST && loginPlatformType != EWCGAppLoginPlatformType.GOOGLE && loginPlatformType != EWCGAppLoginPlatformType.FACEBOOK)
                    {
                        loginPlatformType = EWCGAppLoginPlatformType.GUEST;
                    }
                    WCGSingleton<WCGSDKDataMgr>.instance.isReAutoLogin = false;
                }

                // The stored game token is used only when the SDK manager allows token login for
                // this platform type and a token exists. Under server state MAINTAIN the whitelist
                // variant (mode 6) is sent; otherwise mode 2 is sent. In every other case the
                // platform login request is made.
                if (WCGSingleton<WCGSDKDataMgr>.instance.isUseGameTokenLogin(loginPlatformType) && WCGLoginTokenSetting.instance.HasLoginToken())
                {
                    Debug.LogFormat("Cloud-----使用游戏token直接进游戏");

                    WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.GAME_AUTO_LOGIN, String.Empty, true);

                    if (WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.serverState == EWCGServerState.MAINTAIN)
                        this.loginLSUseTokenAndWhiteList();
                    else
                        this.loginLSUseToken();

                }
                else
                {
                    WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.reqLogin(loginPlatformType);
                }
                // The SDK_LOGIN view is entered after the request is sent, whichever SDK path was
                // taken.
                _NORRADORBasicUIScene<WCGPUISceneLogin>.instance.enterScene(UEWCGUISceneLoginViewEnum.SDK_LOGIN);
            }
            // 使用账户登录
            else
            {
                // ACCOUNT_SELECT is shown only when a current user name is set and resolves to
                // account info; an empty name or unknown user shows DEFAULT.
                Singleton<WCGAccountMgr>.instance.LoadUsers();
                bool isSelelctUser = !String.IsNullOrEmpty(Singleton<WCGAccountMgr>.instance.User);
                WCGAccountInfo acc = null;
                if (isSelelctUser)
                {
                    acc = Singleton<WCGAccountMgr>.instance.getAccountInfo(Singleton<WCGAccountMgr>.instance.User);
                }
                if (isSelelctUser && acc != null)
                {
                    _NORRADORBasicUIScene<WCGPUISceneLogin>.instance.enterScene(UEWCGUISceneLoginViewEnum.ACCOUNT_SELECT);
                }
                else
                {
                    _NORRADORBasicUIScene<WCGPUISceneLogin>.instance.enterScene(UEWCGUISceneLoginViewEnum.DEFAULT);
                }
            }
        }

        /// <summary>
        /// Detaches the handler that _onStageInitStepDone attached, so resource download errors
        /// stop reaching this stage after it is left.
        /// </summary>
        protected override void _onQuitStage()
        {
            // 注销资源下载回调处理
            SLGGameResModule.instance.OnDownloadError -= this.DownloadErrorProcess;
        }

        // 资源初始化步骤结束回调
        protected void _onStageInitStepDone()
        {
            // Removing before adding keeps a single subscription if this runs again: removing an
            // absent handler does nothing, while a second += would subscribe the handler twice.
            SLGGameResModule.instance.OnDownloadError -= this.DownloadErrorProcess;
            // 处理下载失败
            SLGGameResModule.instance.OnDownloadError += this.DownloadErrorProcess;

            // 通知登录场景资源初始化完成
            setStageInited();

        }


        /// <summary>
        /// Static, so it runs without the instance. The loading add-scene is entered only if it
        /// isn't already open, then progress is reset and set to 10% with the "#logining" tip.
        /// </summary>
        public static void startLoginWait()
        {
            if (!_NORRADORBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.isEntered)
            {
                _NORRADORBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.enterScene();
            }

            EnterMainStageProgress.ResetProgress();
            EnterMainStageProgress.SetProgress(0.1f, "10%", "#logining");
        }

        /// <summary>
        /// A null account is ignored; otherwise playerInfo is forwarded as the custom message.
        /// </summary>
        public void loginLS(WCGAccountInfo _accountInfo)
        {
            if (_accountInfo == null)
            {
                return;
            }

            loginLS(_accountInfo.userName, _accountInfo.password, _accountInfo.playerInfo);
        }


        // SDK登录与账户登录都调用此方法
        public void loginLS(string _account, string _password, string _customMsg = "")
        {
            // Progress moves to 20% and the LOGINING view is shown before the account check. An
            // empty account name shows a message whose confirm brings the account list back.
            _NORRADORBasicUIScene<WCGPUISceneLogin>.instance.enterView(UEWCGUISceneLoginViewEnum.LOGINING);
            EnterMainStageProgress.SetProgress(0.2f, "20%", "#logining");

            // Every login call in this class gets its server address and port from WCGGame at call
            // time.
            string serverIp = Singleton<WCGGame>.instance.GetConnectServerIpV4();
            int serverPort = Singleton<WCGGame>.instance.GetConnectServerPort();

            // 此处的s.d.l为硬代码，渠道写死的，要和后台配置一致。
            if (WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin())
            {
                // SDK login sends mode 1 with the custom message; account login sends mode 4 and
                // always passes an empty custom message.
                WCGLSClientListener.login(serverIp, serverPort, 1, _account, _password, _customMsg);
            }
            else
            {
                if (!String.IsNullOrEmpty(_account))
                {
                    WCGLSClientListener.login(serverIp, serverPort, 4, _account, _password, String.Empty);
                }
                else
                {
                    WCGPMesMgr.instance.showOneBtnMes("account not allow empty!", "confirm", () => _NORRADORBasicUIScene<WCGPUISceneLogin>.instance.enterView(UEWCGUISceneLoginViewEnum.DEFAULT));
                }
            }

        }


        /// <summary>
        /// The stored UID and token take the account and password slots of the login call, with
        /// mode 2.
        /// </summary>
        public void loginLSUseToken()
        {
            string uid = WCGLoginTokenSetting.instance.GetLoginUID();
            string token = WCGLoginTokenSetting.instance.GetLoginToken();
            string serverIp = Singleton<WCGGame>.instance.GetConnectServerIpV4();
            int serverPort = Singleton<WCGGame>.instance.GetConnectServerPort();
            WCGLSClientListener.login(serverIp, serverPort, 2, uid, token, String.Empty);
        }

        /// <summary>
        /// Same as loginLSUseToken but with mode 6; _showLoginSceneInitState chooses it when the
        /// server state is MAINTAIN.
        /// </summary>
        public void loginLSUseTokenAndWhiteList()
        {
            string uid = WCGLoginTokenSetting.instance.GetLoginUID();
            string token = WCGLoginTokenSetting.instance.GetLoginToken();
            string serverIp = Singleton<WCGGame>.instance.GetConnectServerIpV4();
            int serverPort = Singleton<WCGGame>.instance.GetConnectServerPort();
            WCGLSClientListener.login(serverIp, serverPort, 6, uid, token, String.Empty);
        }


        // 资源下载错误回调
        private void DownloadErrorProcess(string _url, DownloadErrorType _errorType)
        {
            // Maps each download error type to a LoginStageError. Only decompress, autoExpand and
            // invalid-file errors pass a file name, taken from the URL without folder or
            // extension, so ".../res/ui_main.bundle" gives "ui_main". Types not listed become
            // unknow.
            string fName = String.Empty;
            switch (_errorType)
            {
                // 由于各种原因，无法判断下载出错的具体原因
                case DownloadErrorType.unknow:
                    {
                        OnFailProcess(LoginStageError.unknow, string.Empty);
                    }
                    break;

                // 网络连接中断
                case DownloadErrorType.disconnect:
                    {
                        OnFailProcess(LoginStageError.download_disconnect, string.Empty);
                    }
                    break;

                // http请求返回了错误响应
                case DownloadErrorType.http_error:
                    {
                        OnFailProcess(LoginStageError.http_error, string.Empty);
                    }
                    break;

                // 网络连接方式变化，需要确认用户是否继续下载
                case DownloadErrorType.reachability_change:
                    {
                        OnFailProcess(LoginStageError.download_internet_reachability_change, string.Empty);
                    }
                    break;

                // 版本差异包生成表工作失败（开发工具引起）
                case DownloadErrorType.init_version_error_inside_asset:
                    {
                        OnFailProcess(LoginStageError.init_version_error_inside_asset, string.Empty);
                    }
                    break;

                // 自动解压出错
                case DownloadErrorType.decompress_error:
                case DownloadErrorType.autoExpand_error:
                    {
                        fName = Path.GetFileNameWithoutExtension(_url);

                        OnFailProcess(LoginStageError.asset_file_decompress_error, fName);
                    }
                    break;

                case DownloadErrorType.download_file_invalid:
                    {
                        fName = Path.GetFileNameWithoutExtension(_url);

                        OnFailProcess(LoginStageError.donwload_file_invalid, fName);
                    }
                    break;

                default:
                    {
                        OnFailProcess(LoginStageError.unknow, string.Empty);
                    }
                    break;
            }
        }

        // 监听资源解压出错
        public void RegExpandGameResErrorProcess(ALAutoExpandPack _autoExpandDealer)
        {
            if (_autoExpandDealer == null)
            {
                return;
            }
            // Adds the same handler again, so calling this twice for one pack subscribes it twice;
            // UnRegExpandGameResErrorProcess removes one subscription per call.
            _autoExpandDealer.OnDownloadError += this.DownloadErrorProcess;
        }
        // 撤销监听资源解压出错
        public void UnRegExpandGameResErrorProcess(ALAutoExpandPack _autoExpandDealer)
        {
            if (_autoExpandDealer == null)
            {
                return;
            }
            _autoExpandDealer.OnDownloadError -= this.DownloadErrorProcess;
        }

        private static void reTry()
        {
            // Clearing the error first lets setLaunchGameProcess update progress again. An active
            // download is resumed with the current reachability; otherwise the main camera mono
            // retries. If the main mono is not that type, only the error is cleared.
            _g_instance._m_LoginError = LoginStageError.none;
            if (SLGGameResModule.instance.IsDownloading())
            {
                SLGGameResModule.instance.RetryDownload(_AALMonoMain.internetReachability);
            }
            else if ((_AALMonoMain.instance as WCGMainCameraMono) != null)
            {
                (_AALMonoMain.instance as WCGMainCameraMono).Retry();
            }
        }


        private static void NetChange_DownloadTip()
        {
            // The first button, labelled from "#Continue", resumes the download; the second,
            // labelled from "#NextTime", quits the application.
            string cancelStr = SLGLanguageSqlite.instance.GetLanguage("#Continue");
            string continueStr = SLGLanguageSqlite.instance.GetLanguage("#NextTime");
            string tipStr = SLGLanguageSqlite.instance.GetLanguage("#Internet_Carrier");
            WCGPMesMgr.instance.showTwoBtnMes(tipStr, cancelStr, () =>
            {
                SLGGameResModule.instance.RetryDownload(_AALMonoMain.internetReachability);
            }, continueStr, () =>
            {

                Application.Quit();
            });
        }

        // 进入主界面前失败，需要暂停
        public static void OnFailProcess(LoginStageError _error, string _msg = "")
        {
            // Records the error on the shared instance and closes the loading add-scene so the
            // message shows alone.
            if (_g_instance != null)
            {
                _g_instance._m_LoginError = _error;
            }

            if (_NORRADORBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.isEntered)
            {
                _NORRADORBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.quitScene();
            }

            //网络层面的问题
            if (_AALMonoMain.internetReachability == NetworkReachability.NotReachable)
            {
                string message = SLGLanguageSqlite.instance.GetLanguage("#LoginConnectionServerFailTip");
                // When the lookup result begins with '#', the fixed English text is shown instead.
                if (message[0] == '#')
                {
                    message = "Network unreachable, please check network !";
                }
                WCGPMesMgr.instance.showOneBtnMes(message, SLGLanguageSqlite.instance.getLanguage("#retry"), reTry);
                return;
            }

            string tipMsg = string.Empty;
            // Most cases show one retry button that calls reTry. ret_deviceInfo_error quits
            // through WCGGame.Quit instead, and a reachability change opens the two-button
            // download prompt.
            switch (_error)
            {
                case LoginStageError.donwload_file_invalid:
                    {
                        WCGPMesMgr.instance.showOneBtnMes(SLGLanguageSqlite.instance.getLanguage("#file_download_error"), SLGLanguageSqlite.instance.getLanguage("#retry"), () => { reTry(); });
                    }
                    break;

                // 跨游戏步骤的资源初始化失误
                case LoginStageError.plat_res_init_error:
                    {
                        WCGPMesMgr.instance.showOneBtnMes(SLGLanguageSqlite.instance.getLanguage("#plat_res_init_error"), SLGLanguageSqlite.instance.getLanguage("#retry"), () => { reTry(); });
                    }
                    break;
                // 下载php配置表或解析php配置表都认为读取php配置表服务不稳定
                case LoginStageError.download_php_config_error:
                case LoginStageError.analysis_php_config_error:
                    {
                        WCGPMesMgr.instance.showOneBtnMes(SLGLanguageSqlite.instance.getLanguage("#sever_still_close"), SLGLanguageSqlite.instance.getLanguage("#retry"), () => { reTry(); });
                    }
                    break;

                case LoginStageError.download_internet_reachability_change:
                    {
                        Debug.Log("网络连接方式变化了, 提示用户是否继续下载");
                        NetChange_DownloadTip();
                    }
                    break;
                // http服务失败，一般为网络连接出现问题
                case LoginStageError.http_error:
                    {
                        // For http_error, network_error and unknow, a non-empty _msg is appended
                        // on a new line after the localized text.
                        tipMsg = SLGLanguageSqlite.instance.getLanguage("#sever_http_error");
                        if (!String.IsNullOrEmpty(_msg))
                        {
                            tipMsg = tipMsg + "\n " + _msg;
                        }
                        WCGPMesMgr.instance.showOneBtnMes(tipMsg, SLGLanguageSqlite.instance.getLanguage("#retry"), () => { reTry(); });
                    }
                    break;

                // 未能完成资源文件的检查工作，（app自身的资源信息有误）
                case LoginStageError.assets_file_error:
                    {
                        WCGPMesMgr.instance.showOneBtnMes(SLGLanguageSqlite.instance.getLanguage("#assets_file_error"), SLGLanguageSqlite.instance.getLanguage("#retry"), () => { reTry(); });
                    }
                    break;

                // 自动解压出错
                case LoginStageError.asset_file_decompress_error:
                    {
                        // Built in English, with _msg holding the file name that
                        // DownloadErrorProcess extracted from the URL.
                        tipMsg = "Sorry, An error occurred while extracting the file " + _msg + "\n try to restart the game";
                        WCGPMesMgr.instance.showOneBtnMes(tipMsg, SLGLanguageSqlite.instance.getLanguage("#retry"), () => { reTry(); });
                    }
                    break;

                case LoginStageError.init_version_error_inside_asset:
                    {
                        WCGPMesMgr.instance.showOneBtnMes(SLGLanguageSqlite.instance.getLanguage("#init_version_error_inside_asset"), SLGLanguageSqlite.instance.getLanguage("#retry"), () => { reTry(); });
                    }
                    break;

                case LoginStageError.network_error:
                    {
                        tipMsg = "#network_error";
                        if (!String.IsNullOrEmpty(_msg))
                        {
                            tipMsg = tipMsg + "\n " + _msg;
                        }
                        WCGPMesMgr.instance.showOneBtnMes(tipMsg, SLGLanguageSqlite.instance.getLanguage("#retry"), () => { reTry(); });
                    }
                    break;
                case LoginStageError.ret_deviceInfo_error:
                    {
                        WCGPMesMgr.instance.showOneBtnMes(SLGLanguageSqlite.instance.getLanguage("#getsdkconfigfail"), SLGLanguageSqlite.instance.getLanguage("#Confirm"), () => { WCGGame.Quit(); });
                    }
                    break;
                case LoginStageError.unknow:
                default:
                    {
                        tipMsg = SLGLanguageSqlite.instance.getLanguage("#unknow_error");
                        if (!String.IsNullOrEmpty(_msg))
                        {
                            tipMsg = tipMsg + "\n " + _msg;
                        }
                        WCGPMesMgr.instance.showOneBtnMes(tipMsg, SLGLanguageSqlite.instance.getLanguage("#retry"), () => { reTry(); });
                    }
                    break;
            }

            // A reachability change is treated as a prompt rather than a failure, so it is not
            // logged as an error.
            if (_error != LoginStageError.download_internet_reachability_change)
            {
                Debug.LogErrorFormat("启动游戏过程中发现严重错误 {0} {1}", _error, _msg);
            }
        }
        #endregion
    }
}
