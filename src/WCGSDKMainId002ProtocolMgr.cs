/*
 * Runs the login flow, guest-account binding and user-center message fetching through the SDK
 * bridge, and sends login tracking events. Each req method builds a request object and passes it
 * to WCGSDKAccessMgr.connectUnityToSDK with platform index 2, a command number and a new response
 * object. Login requests also switch the login scene view first. The ret methods handle the
 * results for each command. A login result counts as verified only with state 1000; verified
 * results go to _LoginGameServer, which starts the logic-server login, and all other results share
 * one retry dialog. Guest bind status is asked over HTTP by the nested ReqIsBind class instead of
 * through the SDK bridge.
 */
using LitJson;
using SLGGame;
using UnityEngine;
using UnityEngine.Networking;

public class WCGSDKMainId002ProtocolMgr : WCGSingleton<WCGSDKMainId002ProtocolMgr>//登录WCGP_For_LifeSustain
{
    /// <summary>
    /// Module index sent with every command in this class; together with one of the CMD_ numbers
    /// below it identifies the call made through connectUnityToSDK.
    /// </summary>
    private const int PLATFORM_IDX_LOGIN = 2;
    private const int CMD_AUTO_LOGIN = 1;
    private const int CMD_LOGIN = 2;
    private const int CMD_USER_CENTER_AMOUNT = 6;
    private const int CMD_USER_CENTER_MSG_BY_INDEX = 7;
    private const int CMD_PROCESS_USER_CENTER_BY_INDEX = 8;
    private const int CMD_BIND_GUEST = 11;
    private const int CMD_FORCED_BIND_GUEST = 12;
    private const int CMD_THIRD_BIND = 13;

    public void reqAutoLogin(WCGSDKLoginPlatformInfo _loginPlatformInfo)//自动登录
    {
        // Cleared before the null check, so even an aborted call marks the first login as past.
        WCGSingleton<WCGSDKDataMgr>.instance.isFristLogin = false;
        if (_loginPlatformInfo == null)
            return;

        // The tracking event carries the login type as extra info. processAD drops it once the
        // tutorial key has been saved in an earlier run.
        WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, EWCGMechanistPHPEventIndex.SDKLOGIN_BEGIN, _loginPlatformInfo.loginType.ToString(), true, false);

        _NORRADORBasicUIScene<WCGPUISceneLogin>.instance.enterView(UEWCGUISceneLoginViewEnum.LOGINING);

        // The request carries whatever platform info the caller already resolved; unlike reqLogin,
        // there is no lookup by type here.
        WCGGC2SDK_002_001_ReqAutoLogin _reqAutoLogin = WCGGC2SDK_002_001_ReqAutoLogin.makeData(_loginPlatformInfo);
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(PLATFORM_IDX_LOGIN, CMD_AUTO_LOGIN, new WCGSDK2GC_002_001_RetAutoLogin(), _reqAutoLogin);
    }

    public void retAutoLogin(bool _isSuc, PHPLoginCallBackData _autoLoginData)//自动登录返回
    {
        // Success needs all three: transport success, a non-null payload and state 1000. Any other
        // combination, including null data, goes to the shared failure path, which copes with
        // null.
        if (_isSuc && _autoLoginData != null && _autoLoginData.state == 1000)
        {
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, EWCGMechanistPHPEventIndex.SDKLOGIN_SUC, _autoLoginData.loginType.ToString(), true, false);
            UnityEngine.Debug.Log("Nimbo-----sdk-PHP登录验证成功回调 _autoLoginData.state=" + _autoLoginData.state + 
                                                                           " _autoLoginData.msg=" + _autoLoginData.msg + 
                                                                           " _autoLoginData.id=" + _autoLoginData.id + 
                                                                           " _autoLoginData.player_info=" + _autoLoginData.player_info);

            // _LoginGameServer repeats the null and state check itself before switching the view
            // and starting the logic-server login.
            _LoginGameServer(_autoLoginData);
        }
        else
        {
            UnityEngine.Debug.LogErrorFormat("Nimbo-----sdk-PHP登录验证失败回调");
            _enterSDKLoginForSDKLoginFailCallBack(_autoLoginData);
        }
    }

    #region 请求登录
    public void reqLogin(EWCGAppLoginPlatformType _loginType)//请求登录
    {
        WCGSingleton<WCGSDKDataMgr>.instance.isFristLogin = false;
        UnityEngine.Debug.Log("nimbo-----sdk-请求登录 loginType:" + _loginType.ToString());
        // An unknown login type returns without a tracking event or a view change, but
        // isFristLogin has already been cleared above.
        WCGSDKLoginPlatformInfo _platformInfo = WCGSingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(_loginType);
        if (_platformInfo == null)
        {
            UnityEngine.Debug.Log("nimbo-----sdk-SDK数据管理类获取 LoginType=" + _loginType + " wcgsdkloginplatforminfo == null");
            return;
        }


        WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, EWCGMechanistPHPEventIndex.SDKLOGIN_BEGIN, _platformInfo.loginType.ToString(), true, false);
        _NORRADORBasicUIScene<WCGPUISceneLogin>.instance.enterView(UEWCGUISceneLoginViewEnum.LOGINING);
        WCGGC2SDK_002_002_ReqLogin _reqLogin = WCGGC2SDK_002_002_ReqLogin.makeData(_platformInfo);
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(PLATFORM_IDX_LOGIN, CMD_LOGIN, new WCGSDK2GC_002_002_RetLogin(), _reqLogin);
    }

    /// <summary>
    /// Uses the same success rule as retAutoLogin; on failure it goes straight to the retry dialog
    /// without logging.
    /// </summary>
    public void retLogin(bool _isSuc, PHPLoginCallBackData _loginData)//请求登录返回
    {
        if (_isSuc && _loginData != null && _loginData.state == 1000)
        {
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, EWCGMechanistPHPEventIndex.SDKLOGIN_SUC, _loginData.loginType.ToString(), true, false);
            UnityEngine.Debug.Log("nimbo-----sdk-PHP登录验证成功回调 _autoLoginData.state=" + _loginData.state +
                                                                            " _autoLoginData.msg=" + _loginData.msg +
                                                                            " _autoLoginData.id=" + _loginData.id +
                                                                            " _autoLoginData.player_info=" + _loginData.player_info);

            _LoginGameServer(_loginData);
        }
        else
        {
            _enterSDKLoginForSDKLoginFailCallBack(_loginData);
        }
    }

    /// <summary>
    /// Shared failure path for both auto and manual login. When online it waits for the player to
    /// press retry before calling reqLogin again.
    /// When offline it waits for the player to press retry.
    /// </summary>
    private void _enterSDKLoginForSDKLoginFailCallBack(PHPLoginCallBackData _loginData)
    {
        // The scene's fail state is set first, whatever the network state turns out to be.
        _NORRADORBasicUIScene<WCGPUISceneLogin>.instance.LoginFail();

        string reportStr = string.Empty;
        if (_loginData != null)
        {
            reportStr = _loginData.ToString();
        }

        // The two branches differ only when _loginData is null: online, the retry logs in as
        // GUEST; offline, the retry returns to the SDK_LOGIN view without sending a request.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            WCGPMesMgr.instance.showOneBtnMes(SLGLanguageSqlite.instance.getLanguage("#loginfail"), SLGLanguageSqlite.instance.getLanguage("#Retry"), delegate ()
            {
            if (_loginData != null)
            {
                // The retry always goes through reqLogin, so a failed auto login is retried as a
                // manual login with the same type.
                reqLogin(_loginData.loginType);

                UnityEngine.Debug.LogErrorFormat("Nimbo----sdk-php登录验证失败回调, 重新登录{0}", _loginData.loginType);
            }
            else
            {
                reqLogin(EWCGAppLoginPlatformType.GUEST);

                UnityEngine.Debug.LogErrorFormat("Nimbo----sdk-php登录验证失败回调, 重新登录{0}", EWCGAppLoginPlatformType.GUEST);
            }
            }
            );
        }
        else
        {
            WCGPMesMgr.instance.showOneBtnMes(SLGLanguageSqlite.instance.getLanguage("#loginfail"), SLGLanguageSqlite.instance.getLanguage("#Retry"), delegate ()
            {
                if (null != _loginData)
                {
                    reqLogin(_loginData.loginType);
                }
                else
                {
                    _NORRADORBasicUIScene<WCGPUISceneLogin>.instance.enterView(UEWCGUISceneLoginViewEnum.SDK_LOGIN);
                }
            }
            );
        }
    }
    #endregion


    #region 游客绑定账号相关
    public void reqGuestBindState()//请求游客绑定状态
    {
        // With no logic-server listener there is no user name to send, so a failed status is
        // reported. retGuestBindState then leaves the stored bind flag unchanged.
        if (null == WCGLSClientListener.instance)
        {
            retGuestBindState(false, false);
            return;
        }
        string _uId = WCGLSClientListener.instance.getUserName();
        ReqIsBind _reqIsBind = new ReqIsBind();
        // Each call gets its own ReqIsBind, so each HTTP request keeps its own callback dealer.
        _reqIsBind.ReqIsGuestBind(new WCGSDK2GC_002_010_RetIsGuestBind(), _uId);
    }

    public void retGuestBindState(bool _isSuc, bool _isBind)//请求游客绑定状态返回
    {
        // A failed query keeps the previous bind flag instead of resetting it to false.
        if (_isSuc)
        {
            WCGSingleton<WCGSDKDataMgr>.instance.setGuestIsBind(_isBind);
        }
    }

    public void reqBindGuest(EWCGAppLoginPlatformType _loginType)//请求绑定游客账号
    {
        // The bind window closes first, even when a later check aborts the bind.
        Singleton<SLGSDKBindMgr>.instance.closeGuestBindWnd();

        WCGSDKLoginPlatformInfo _platformInfo =
            WCGSingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(
                _loginType);
        if(_platformInfo == null)
        {
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("#bindfail"));
            return;
        }

        // The saved registration origin picks the command: accounts that began as "guest" use
        // command 11, and all others need a login UID and use command 13.
        string orgFrom = Ixdalor2SDKUserRegistLocalSave.instance.Orgfrom;
        if (orgFrom == "guest")
        {
            // The blank mask opens only when a request is about to be sent; the early returns
            // leave it closed.
            SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.OpenWindow(false);
            
            //旧版本账号绑定

            WCGGC2SDK_002_011_ReqBindGuest _reqBindGuest = WCGGC2SDK_002_011_ReqBindGuest.makeData(_platformInfo);
            WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(PLATFORM_IDX_LOGIN, CMD_BIND_GUEST, new WCGSDK2GC_002_011_RetBindGuest(), _reqBindGuest);
        }
        else
        {
            // A missing UID only logs. The window is already closed, and the player sees no tip.
            if (string.IsNullOrEmpty(WCGLoginTokenSetting.instance.GetLoginUID()))
            {
                SDKLogger.LogError("uid不存在");
                return;
            }
            SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.OpenWindow(false);

            //第三方账号绑定
            WCGGC2SDK_002_013_ReqThirdBind _reqThirdBind = WCGGC2SDK_002_013_ReqThirdBind.makeData(_platformInfo, WCGLoginTokenSetting.instance.GetLoginUID());
            // The third-party bind is given the response type of command 11, so both bind commands
            // are parsed by the same response class.
            WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(PLATFORM_IDX_LOGIN, CMD_THIRD_BIND, new WCGSDK2GC_002_011_RetBindGuest(), _reqThirdBind);
        }
    }

    public void retBindGuest(bool _isSuc, int _bindState, EWCGAppLoginPlatformType _loginType)//请求绑定游客账号返回
    {
        if(_isSuc)
        {
            UnityEngine.Debug.Log("Nimbo-----sdk-PHP绑定验证成功回调 _bindState : " + _bindState);

            // Only _bindState 1 counts as bound. Any other value shows a failure tip formatted
            // with the login type.
            if (_bindState == 1)
            {
                WCGSingleton<WCGSDKDataMgr>.instance.setGuestIsBind(true);
                // Here the first-bind message goes to the game server only for a GOOGLE bind, and
                // only while FirstBlind is false; retForcedBindGuest sends it for any login type.
                if (_loginType == EWCGAppLoginPlatformType.GOOGLE && !Singleton<CharacterMgr>.instance.FirstBlind)
                {
                    WCGGSClientListener.instance.sendMesByLog(GCWriter_001_014_SetFirstBindSuc.make_001_014_SetFirstBindSuc());
                }
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("#bindsuc"));

            }
            else
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("BindingsfailureTips2", _loginType.ToString()));
            }
        }
        else
        {
            // A transport failure shows the player nothing here, unlike the forced path, which
            // shows #forcebindfail.
            UnityEngine.Debug.Log("Nimbo-----sdk-php绑定验证失败回调");
        }
    }

    /// <summary>
    /// Unlike reqBindGuest, this does not close the bind window, open the mask or check the
    /// registration origin; it always sends command 12.
    /// </summary>
    public void reqForcedBindGuest(EWCGAppLoginPlatformType _loginType)//强制绑定游客账号
    {
        WCGSDKLoginPlatformInfo _platformInfo =
            WCGSingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(
                _loginType);
        if(_platformInfo == null)
        {
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("#bindfail"));
            return;
        }
        WCGGC2SDK_002_012_ReqForcedBindGuest _reqForcedBindGuest = WCGGC2SDK_002_012_ReqForcedBindGuest.makeData(_platformInfo);
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(PLATFORM_IDX_LOGIN, CMD_FORCED_BIND_GUEST, new WCGSDK2GC_002_012_RetForcedBindGuest(), _reqForcedBindGuest);
    }

    public void retForcedBindGuest(bool _isSuc, int _bindState, EWCGAppLoginPlatformType _loginType)//强制绑定游客账号返回
    {
        if (_isSuc)
        {
            // A state other than 1 and a transport failure both end in the same #forcebindfail
            // tip.
            if (_bindState == 1)
            {
                WCGSingleton<WCGSDKDataMgr>.instance.setGuestIsBind(true);
                if (!Singleton<CharacterMgr>.instance.FirstBlind)
                {
                    WCGGSClientListener.instance.sendMesByLog(GCWriter_001_014_SetFirstBindSuc.make_001_014_SetFirstBindSuc());
                }
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("#forcebindsuc"));
            }
            else
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("#forcebindfail"));
            }
            
        }
        else
        {
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("#forcebindfail"));
        }
    }
    #endregion

    #region 请求用户中心信息
    public void reqUserCenterAmount()//请求用户中心数量
    {
        WCGGC2SDK_002_006_ReqUserCenterAmount _reqUserCenterAmount = WCGGC2SDK_002_006_ReqUserCenterAmount.makeData();
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(PLATFORM_IDX_LOGIN, CMD_USER_CENTER_AMOUNT, new WCGSDK2GC_002_006_RetUserCenterAmount(), _reqUserCenterAmount);
    }

    /// <summary>
    /// Starts a fetch chain: a positive amount requests index 0, and each successful message then
    /// requests the next index.
    /// </summary>
    public void retUserCenterAmount(bool _isSuc, int _amount)//请求用户中心数量
    {
        if (_isSuc && _amount > 0)
        {
            reqUserCenterMsgByIndex(0);
        }
    }

    public void reqUserCenterMsgByIndex(int _index)//请求具体的用户中心消息
    {
        WCGGC2SDK_002_007_ReqUserCenterMsgByIndex _reqUserCenterMsgByIndex = WCGGC2SDK_002_007_ReqUserCenterMsgByIndex.makeData(_index);
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(PLATFORM_IDX_LOGIN, CMD_USER_CENTER_MSG_BY_INDEX, new WCGSDK2GC_002_007_RetUserCenterMsgByIndex(), _reqUserCenterMsgByIndex);
    }

    public void retUserCenterMsgByIndex(bool _isSuc, int _index, string _msg)//请求具体的用户中心消息
    {
        // The chain stops at the first failure or empty message, not at the amount. For example,
        // with three stored messages, indexes 0, 1 and 2 are saved, and an empty answer for index
        // 3 ends the chain.
        if(_isSuc && !string.IsNullOrEmpty(_msg))
        {
            WCGSingleton<WCGSDKDataMgr>.instance.setSDKUserCenterList(_index, _msg);
            _index += 1;
            reqUserCenterMsgByIndex(_index);
        }
    }
    #endregion

    #region 处理用户中心
    /// <summary>
    /// Sends only the index of the entry to process; no local state changes on the request side.
    /// </summary>
    public void reqProcessUserCenterByIndex(int _index)//处理消息中心
    {
        WCGGC2SDK_002_008_ReqProcessUserCenterByIndex _reqProcessUserCenterByIndex = WCGGC2SDK_002_008_ReqProcessUserCenterByIndex.makeData(_index);
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(PLATFORM_IDX_LOGIN, CMD_PROCESS_USER_CENTER_BY_INDEX, new WCGSDK2GC_002_008_RetProcessUserCenterByIndex(), _reqProcessUserCenterByIndex);
    }

    public void retProcessUserCenterByIndex(bool _isSuc)//处理消息中心返回
    {
        if(_isSuc)
        {
            
        }
    }

    #endregion

    /// <summary>
    /// Reached from both login success branches. The id becomes a string and is paired with token
    /// and player_info in the account info passed to loginLS.
    /// </summary>
    private void _LoginGameServer(PHPLoginCallBackData _loginData)
    {
        if (_loginData == null || _loginData.state != 1000)
            return;

        // The view switches to LOGINSUC before the logic-server login starts.
        _NORRADORBasicUIScene<WCGPUISceneLogin>.instance.enterView(UEWCGUISceneLoginViewEnum.LOGINSUC);

        //PHP登录验证成功，登录logicserver
        WCGAccountInfo _accountInfo = new WCGAccountInfo(_loginData.id.ToString(), _loginData.token, _loginData.player_info);
        WCGPStageLogin.instance.loginLS(_accountInfo);
    }


    #region 请求是否游客绑定状态


    /// <summary>
    /// Wraps one HTTP POST and the dealer for its reply. The instance stays reachable through the
    /// completed handler until the reply arrives.
    /// </summary>
    private class ReqIsBind
    {
        #region 成员变量
        /// <summary>
        /// Set by ReqIsGuestBind; Completed drops the reply while this is null.
        /// </summary>
        private _IWCGSDKCallbackDealer _m_callback;
        #endregion

        #region 方法函数

        public ReqIsBind()
        {

        }

        //http请求游客绑定状态
        public void ReqIsGuestBind(_IWCGSDKCallbackDealer _callback, string _uId)
        {
            _m_callback = _callback;

            string urlStr = "/Source/index/type/702";
            // The fixed path is appended directly to the configured userSignUrl, and the uid goes
            // in a POST form field named uid.
            string url = string.Format("{0}{1}", WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.userSignUrl, urlStr);

            UnityEngine.Debug.Log(url);
            WWWForm reqForm = new WWWForm();
            reqForm.AddField("uid", _uId);

            UnityWebRequest webRequest = UnityWebRequest.Post(url, reqForm);
            // At most three redirects are followed. The buffer handler keeps the body in memory
            // for downloadHandler.text and is disposed along with the request.
            webRequest.redirectLimit = 3;
            webRequest.disposeDownloadHandlerOnDispose = true;
            webRequest.downloadHandler = new DownloadHandlerBuffer();
            var operation = webRequest.SendWebRequest();
            operation.completed += Completed;
        }

        private void Completed(AsyncOperation _asyncOp)
        {
            // A wrong operation type, a missing request or a missing dealer drops the reply
            // without calling onFail either.
            UnityWebRequestAsyncOperation reqOpr = _asyncOp as UnityWebRequestAsyncOperation;
            if (null == reqOpr) return;
            UnityWebRequest webRequest = reqOpr.webRequest;
            if (null == webRequest) return;
            if (null == _m_callback) return;

            // A non-empty error string goes to onFail with code -1 and the error text. Otherwise
            // the raw body text is passed to onSuc unparsed.
            if (!string.IsNullOrEmpty(webRequest.error))
            {
                UnityEngine.Debug.LogErrorFormat("查询游客绑定状态失败 error:{0} respondCode:{1}", webRequest.error, webRequest.responseCode);
                _m_callback.onFail(-1, webRequest.error);
            }
            else
            {
                string _resStr = webRequest.downloadHandler.text;
                UnityEngine.Debug.Log(_resStr);
                _m_callback.onSuc(_resStr);
            }
        }

        #endregion
    }

    #endregion


}
