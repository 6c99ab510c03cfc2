/*
 * Runs the native SDK's startup and safety-and-permissions steps as request/return pairs, all sent
 * through WCGSDKAccessMgr.connectUnityToSDK under the SAFETY_PERMISSIONS main protocol. The
 * permission, config, ref-data, init and update steps each check a success flag in WCGSDKDataMgr
 * first. If the flag is already set, the caller's callback runs at once; if not, the callback is
 * stored in a delegate field and a request is sent. The matching ret method writes the result back
 * to WCGSDKDataMgr, then runs and clears the stored delegate, or shows a one-button message whose
 * confirm quits the game. Progress and failure events go to WCGSDKMainId004ProtocolMgr.processAD.
 * The file, OBB and delete requests do not use fields; they carry integer callback ids registered
 * in WCGSDKMainIdCallbackMgr.
 */
using UnityEngine;
using System;
using System.IO;
using SLGGame;

// -----------------协议入口:安全与权限-----------------
//此协议用于安全与权限激活开始
public class WCGSDKMainId001ProtocolMgr : LANRARIASingleton<WCGSDKMainId001ProtocolMgr>
{
    /// <summary>
    /// Each of these fields holds the callbacks that are waiting on one pending step, and req
    /// methods add to it with +=. The ret method runs the whole chain once and sets the field to
    /// null, so a later request starts with an empty chain.
    /// </summary>
    private System.Action _m_dPermessionSuc;//请求获取权限成功
    private System.Action _m_dGetSDKConfigSuc;//获取判断权限成功
    private System.Action _m_dLoadSDKRefDataSuc;//加载sdk ref data表成功
    private System.Action _m_dInitSDKSuc;//初始化SDK成功
    /// <summary>
    /// reqUpdateSDK assigns this field with = instead of +=, so only the most recent waiting
    /// callback is kept.
    /// </summary>
    private System.Action _m_dUpdateSDKSuc;//更新SDK成功
    
    //---------------------安全与权限阶段开始----------------------

    public WCGSDKMainId001ProtocolMgr() { }


    //-----------------权限判断 Start-


	//请求获取授权 start
	public void reqPermessions(System.Action _delegate)
    {
        Debug.Log("开始授权！！！");
        // Tries to load a bundle from streaming assets as a probe. If the load fails, the code
        // enters the runtime permission flow; if it succeeds, that flow is skipped entirely.
        string path = System.IO.Path.Combine(Application.streamingAssetsPath, "lanraria_plat/version.unity3d");
        AssetBundle lvStaticRefAssetBundle = AssetBundle.LoadFromFile(path);
        if (lvStaticRefAssetBundle == null)
        {
            //进入授权流程
            Debug.Log("无法正确读取obb资源，开始进入授权流程！");
            // The caller is queued and runs only later, inside retPermessions, and only when the
            // result is a success.
            if (_delegate != null)
                _m_dPermessionSuc += _delegate;
            LANRARIASingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.PERMESSIONS_START);
            {
                Debug.Log("cloud-----sdk-请求授权危险权限");
            }
            // No payload is sent; the Ret object passed here is the return handler for this
            // sub-protocol.
            WCGSDKAccessMgr.instance.connectUnityToSDK((int)EWCGSdkMainProtocol.SAFETY_PERMISSIONS,
                                                       (int)EWCGSdkSubProtocol.PERMESSIONS_AUTH,
                                                       new WCGSDK2GC_001_001_RetPermessions());
        }
        else
        {
            // The bundle was loaded only to test that it can be read, so it is released at once
            // along with any objects loaded from it.
            lvStaticRefAssetBundle.Unload(true);
            LANRARIASingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.PERMESSIONS_NONEED);
            // Permissions are recorded as granted without asking the SDK, and the callback runs
            // synchronously inside this call.
            LANRARIASingleton<WCGSDKDataMgr>.instance.setPermissionsState(true);
            if (_delegate != null)
                _delegate();
        }
    }

    
    //returns

    public void retPermessions(bool _isSuc, WCGSDKReturn_SDKPermessions _obj)
    {
        {
            Debug.Log("Cloud-----sdk-授权危险权限SDK回调 isSuc=" + _isSuc);
        }
        // The permission state is stored before the language handling, so it is recorded even if
        // that block throws; the surrounding try/catch only logs.
        LANRARIASingleton<WCGSDKDataMgr>.instance.setPermissionsState(_isSuc);
        // 获取sdk返回的语言，并设置语言和根据语言loadLocalizedTxt
        try{
            // When no language has been saved yet, the device language is taken from the SDK's
            // language field. Otherwise the saved enum value is restored.
            if (!UnityEngine.PlayerPrefs.HasKey(SettingMgr.LanguageKey))
            {
                Singleton<SettingMgr>.instance.setDeviceLanguage(LANRARIASingleton<WCGSDKDataMgr>.instance.getLanguage(_obj.language));
            }
            else
            {
                // If reading the saved int throws, ll stays NONE and SetLanguage still receives
                // NONE.
                EWCGLanguage ll = EWCGLanguage.NONE;
                try{
                    ll = (EWCGLanguage)UnityEngine.PlayerPrefs.GetInt(SettingMgr.LanguageKey);
                }
		        catch (System.Exception e)
		        {
			        UnityEngine.Debug.LogErrorFormat("读取本地配置出错, 怀疑用户没有读取外部存储器权限 error:{0}", e.Message);
		        }
                Singleton<SettingMgr>.instance.SetLanguage(ll);
            }
        }catch (System.Exception e){
            UnityEngine.Debug.LogError(e.Message);
        }
		//首先判断该渠道的版本url：
		if (_obj.debugFile != null && _obj.debugFile.Length > 5)
		{
			LANRARIASingleton<WCGSDKDataMgr>.instance.isUseSDKDebugConfig = true;
            Singleton<LANRARIAGame>.instance.mainCamera.platInfo.phpUrlForLoginList.Clear();
			Singleton<LANRARIAGame>.instance.mainCamera.platInfo.phpUrlForLoginList.Add(_obj.debugFile);
		}
        // PERMESSIONS_SUC is reported only when the result is a success and a callback is queued.
        // Any other combination, including a success with nothing queued, reports
        // PERMESSIONS_FAIL.
        if (_m_dPermessionSuc != null && _isSuc)
        {
            LANRARIASingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.PERMESSIONS_SUC);
            _m_dPermessionSuc();
            _m_dPermessionSuc = null;
        }
        else
		{
            LANRARIASingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.PERMESSIONS_FAIL);
        }
    }
    
    //-----------------权限判断 End-
    
    
    //-----------------读取UDID Start-


    //请求SDK配置 start
    public void reqSDKConfig(System.Action _onSDKConfigDelegate)
    {
        // Once the config has been fetched successfully, the callback runs immediately and no new
        // SDK request is made.
        if (LANRARIASingleton<WCGSDKDataMgr>.instance.isGetSDKConfigSuc)
        {
            if (_onSDKConfigDelegate != null)
            {
                _onSDKConfigDelegate();
            }
            return;
        }
        if (_onSDKConfigDelegate != null)
        {
            _m_dGetSDKConfigSuc += _onSDKConfigDelegate;
        }
		{
			Debug.Log("Cloud-----sdk-请求获取设备信息");
		}
        LANRARIASingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.GETSDK_CONFIG_START);
        WCGSDKAccessMgr.instance.connectUnityToSDK((int)EWCGSdkMainProtocol.SAFETY_PERMISSIONS,
                                                   (int)EWCGSdkSubProtocol.GET_SDK_CONFIG,
                                                   new WCGSDK2GC_001_004_RetSDKConfig());
    }


    //returns

    public void retSDKConfig(bool _isSuc, WCGSDKReturn_SDKConfig _sdkConfig)
    {
		// The raw result is stored first; the fallback branch below may overwrite it with a
		// success.
		LANRARIASingleton<WCGSDKDataMgr>.instance.setGetSDKConfigState(_isSuc, _sdkConfig);
		// A success counts only when the returned udid is non-empty. A success with an empty udid
		// takes the fallback path.
		if (_isSuc && !String.IsNullOrEmpty ( _sdkConfig.udid ) )
		{
            if (_m_dGetSDKConfigSuc != null )
			{
                _m_dGetSDKConfigSuc();
                _m_dGetSDKConfigSuc = null;
			}
		}
		else
		{
            // Separates an empty device id from a failed or null config, so each case reports its
            // own event.
            if (_sdkConfig != null && string.IsNullOrEmpty(_sdkConfig.udid))
            {
                UnityEngine.Debug.LogErrorFormat("取到的设备id是空！");
                LANRARIASingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, EWCGMechanistPHPEventIndex.DeviceId_Null);
            }
            else
            {
                LANRARIASingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.READ_DEVICE_INFO_FAIL);
            }

            // The fallback builds a fresh config in which only udid is filled, using the local
            // device identifier; every other field keeps its default value.
            _sdkConfig = new WCGSDKReturn_SDKConfig();
            _sdkConfig.udid = LoginUtils.GetDeviceUniqueIdentifier();
            // The string "unknown" counts as no identifier. Login fails with a device-info error,
            // and the queued callbacks stay queued.
            if (_sdkConfig.udid == "unknown")
            {
                SLGGame.WCGPStageLogin.OnFailProcess(SLGGame.LoginStageError.ret_deviceInfo_error, "");
            }
            else
            {
                LANRARIASingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.Retry_GetDeviceUniqueIdentifier_Suc);
                // The locally built config is recorded as a success, so later reqSDKConfig calls
                // take the early return.
                LANRARIASingleton<WCGSDKDataMgr>.instance.setGetSDKConfigState(true, _sdkConfig);
                if (_m_dGetSDKConfigSuc != null)
                {
                    _m_dGetSDKConfigSuc();
                    _m_dGetSDKConfigSuc = null;
                }
            }
		}
    }


    //-----------------读取UDID End-


    //-----------------加载  SDKRefdata Start-


    //请求加载SDK ref data表 start
    public void reqLoadSDKRefdata(System.Action _onSDKRefDataDelegate)
    {
        // Same short-circuit as reqSDKConfig, based on the ref-data flag.
        if (LANRARIASingleton<WCGSDKDataMgr>.instance.isLoadSDKRefDataSuc)
        {
            if (_onSDKRefDataDelegate != null)
            {
                _onSDKRefDataDelegate();
            }
            return;
        }
        if (_onSDKRefDataDelegate != null)
        {
            _m_dLoadSDKRefDataSuc += _onSDKRefDataDelegate;
        }
		{
			Debug.Log("-----sdk-请求加载SDKrefdata表");
		}
        //去加载sdkrefdata数据表
        LANRARIASingleton<WCGSDKDataMgr>.instance.loadSDKRefData(retLoadSDKRefData);
    }


    //returns

    public void retLoadSDKRefData(bool _isSuc)
    {
        LANRARIASingleton<WCGSDKDataMgr>.instance.setLoadSDKRefDataState(_isSuc);
		{
			Debug.Log("-----sdk-加载SDKRefData回调 isSuc：" + _isSuc);
		}
        // Every case other than a success with a waiting callback shows the failure message, whose
        // confirm quits the game.
        if (_isSuc && _m_dLoadSDKRefDataSuc != null)
        {
            _m_dLoadSDKRefDataSuc();
            _m_dLoadSDKRefDataSuc = null;
        }
        else
        {
            WCGPMesMgr.instance.showOneBtnMes( SLGLanguageSqlite.instance.getLanguage( "#loadsdkrefdatafail" ),
                                               SLGLanguageSqlite.instance.getLanguage( "#Confirm" ),
                                               () =>
            {
                LANRARIAGame.Quit();
            } );
        }
    }


    //-----------------加载  SDKRefdata End-


    //-----------------初始化 SDK Start-


    //请求初始化SDK start
    public void reqInitSDK(System.Action _OnInitSDKDelegate)
    {
        // Unlike the ref-data step, the start event is reported even when the SDK is already
        // initialized.
        LANRARIASingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.INIT_SDK_START);
        if (LANRARIASingleton<WCGSDKDataMgr>.instance.isInitSDKSuc)
        {
            if (_OnInitSDKDelegate != null)
            {
                _OnInitSDKDelegate();
            }
            return;
        }
        if (_OnInitSDKDelegate != null)
        {
            _m_dInitSDKSuc += _OnInitSDKDelegate;
        }
        WCGSDKAccessMgr.instance.connectUnityToSDK((int)EWCGSdkMainProtocol.SAFETY_PERMISSIONS,
                                                   (int)EWCGSdkSubProtocol.INIT_SDK,
                                                   new WCGSDK2GC_001_002_RetInitSDK());
    }


    //returns

    public void retInitSDK(bool _isSuc)
    {
        // The events and logs reflect the real SDK result, but that result is not used after this
        // point.
        if (_isSuc)
        {
            LANRARIASingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.INIT_SDK_SUC);
        }
        else
        {
            LANRARIASingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.INIT_SDK_FAIL);
            UnityEngine.Debug.LogError("sdk初始化失败!");
        }
		{
			Debug.Log("Cloud-----sdk-初始化SDK回调 isSuc：" + _isSuc);
		}

		// The result is forced to true, so initialization is always recorded as successful. The
		// failure dialog below therefore appears only when no callback is waiting.
		_isSuc = true;
        LANRARIASingleton<WCGSDKDataMgr>.instance.setInitSDKState(_isSuc);
        if (_isSuc && _m_dInitSDKSuc != null)
        {
            // The queued callbacks run first, and payment setup follows only when at least one
            // callback was queued.
            _m_dInitSDKSuc();
            _m_dInitSDKSuc = null;
            //初始化支付数据
            WCGSDKAPIPayMgr.instance.init();
        }
		else
        {
            WCGPMesMgr.instance.showOneBtnMes( SLGLanguageSqlite.instance.getLanguage( "#initsdkfail" ),
                                               SLGLanguageSqlite.instance.getLanguage( "#Confirm" ),
                                               () =>
            {
                // Quits through Unity's Application.Quit directly, while the other failure dialogs
                // call LANRARIAGame.Quit.
                Application.Quit();
            } );
        }
    }


    //-----------------初始化 SDK End-
    

    //-----------------更新 SDK Start-


    //请求 更新SDK
    public void reqUpdateSDK(System.Action _OnUpdateSDKDelegate)
    {
        // The start event is reported before the early-return check, as in reqInitSDK.
        LANRARIASingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.UPDATE_SDK_START);
        if (LANRARIASingleton<WCGSDKDataMgr>.instance.isUpdateSDKSuc)
        {
            if (_OnUpdateSDKDelegate != null)
            {
                _OnUpdateSDKDelegate();
            }
            return;
        }
        if (_OnUpdateSDKDelegate != null)
        {
            // Replaces any earlier pending callback instead of chaining it, so a second caller
            // before the reply drops the first one.
            _m_dUpdateSDKSuc = _OnUpdateSDKDelegate;
        }

        WCGSDKAccessMgr.instance.connectUnityToSDK((int)EWCGSdkMainProtocol.SAFETY_PERMISSIONS,
                                                   (int)EWCGSdkSubProtocol.UPDATE_SDK,
                                                   new WCGSDK2GC_001_003_RetUpdateSDK());
    }


    //returns

    public void retUpdateSDK(bool _isSuc)
    {
        // Only the success event is reported here. A failure writes the state and goes on to the
        // quit dialog.
        if (_isSuc)
        {
            LANRARIASingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, EWCGMechanistPHPEventIndex.UPDATE_SDK_SUC);
        }
        LANRARIASingleton<WCGSDKDataMgr>.instance.setUpdateSDKState(_isSuc);
        if (_isSuc && _m_dUpdateSDKSuc != null)
        {
            _m_dUpdateSDKSuc();
            _m_dUpdateSDKSuc = null;
        }
        else
        {
            WCGPMesMgr.instance.showOneBtnMes( SLGLanguageSqlite.instance.getLanguage( "#updatesdkfail" ),
                                               SLGLanguageSqlite.instance.getLanguage( "#Confirm" ),
                                               () =>
            {
                LANRARIAGame.Quit();
            } );
        }
    }


    //-----------------更新 SDK End-

    //--------------------------------------------------------
    
    //-----------------流文件准备 Start-

    public void reqReadyStreammingAssetFile(string _srcFilePath, string _targetFilePath, Action<bool> _callback)
    {
        // regCallback turns the callback into an integer id, which is sent with the request and
        // comes back in the return for lookup.
        WCGSDKAccessMgr.instance.connectUnityToSDK((int)EWCGSdkMainProtocol.SAFETY_PERMISSIONS,
                                                   (int)EWCGSdkSubProtocol.READY_STREAMMING_ASSET,
                                                   new WCGSDK2GC_001_007_RetReadyStreammingAssetFile(),
                                                   WCGGC2SDK_001_007_ReqReadyStreammingAssetFile.makeData(_srcFilePath, _targetFilePath, Singleton<WCGSDKMainIdCallbackMgr>.instance.regCallback(_callback)));
    }

    /// <summary>
    /// When the copy succeeds, the popped callback receives true. When it fails and both paths are
    /// present, the same callback is handed to reqReadyOBBFile, is registered again under a new id,
    /// and runs when that request returns.
    /// </summary>
    public void retReadyStreammingAssetFile(bool _isSuc, string _srcFilePath, string _targetFilePath, int _callbackId)
    {
        Action<bool> lvAction = null;
        // An id of zero or less is treated as no callback, so lvAction stays null and nothing is
        // popped.
        if (_callbackId > 0)
        {
            lvAction = Singleton<WCGSDKMainIdCallbackMgr>.instance.popCallbackDealer(_callbackId);
        }

        if (_isSuc)
        {
            if (lvAction != null)
            {
                lvAction(_isSuc);
            }
        }
        else
        {
            // If the copy fails and either path is empty, there is no retry and the popped
            // callback is never invoked.
            if (!string.IsNullOrEmpty(_srcFilePath) && !string.IsNullOrEmpty(_targetFilePath))
            {
                reqReadyOBBFile(_srcFilePath, _targetFilePath, lvAction);
            }
        }
    }

    //-----------------流文件准备 End-

    //-----------------删除文件 Start-

    public void reqDeleteFile(string _filePath, Action<bool> _callback)
    {
        // Uses the same id-based callback scheme as the streaming-asset request.
        WCGSDKAccessMgr.instance.connectUnityToSDK((int)EWCGSdkMainProtocol.SAFETY_PERMISSIONS,
                                                   (int)EWCGSdkSubProtocol.DELETE_FILE,
                                                   new WCGSDK2GC_001_008_RetDeleteFile(),
                                                   WCGGC2SDK_001_008_ReqDeleteFile.makeData(_filePath, Singleton<WCGSDKMainIdCallbackMgr>.instance.regCallback(_callback)));
    }

    /// <summary>
    /// Pops the callback by id and passes on the raw result, false included.
    /// </summary>
    public void retDeleteFile(bool _isSuc, string _filePath, int _callbackId)
    {
        if (_callbackId > 0)
        {
            Action<bool> lvAction = Singleton<WCGSDKMainIdCallbackMgr>.instance.popCallbackDealer(_callbackId);
            if (lvAction != null)
            {
                lvAction(_isSuc);
            }
        }
    }

    //-----------------删除文件 End-

    //-----------------OBB数据准备 Start-

    public void reqReadyOBBFile(string _srcFilePath, string _targetFilePath, Action<bool> _callback)
    {
        // This request is also reached as the retry path when a streaming-asset copy fails.
        WCGSDKAccessMgr.instance.connectUnityToSDK((int)EWCGSdkMainProtocol.SAFETY_PERMISSIONS,
                                                   (int)EWCGSdkSubProtocol.READY_OBB_ASSET,
                                                   new WCGSDK2GC_001_009_RetReadyOBBFile(),
                                                   WCGGC2SDK_001_009_ReqReadyOBBFile.makeData(_srcFilePath,
                                                                                              _targetFilePath,
                                                                                              Singleton<WCGSDKMainIdCallbackMgr>.instance.regCallback(_callback)));
    }

    /// <summary>
    /// Pops the callback by id and passes the result through, as in retDeleteFile.
    /// </summary>
    public void retReadyOBBFile(bool _isSuc, string _srcFilePath, string _targetFilePath, int _callbackId)
    {
        if (_callbackId > 0)
        {
            Action<bool> lvAction = Singleton<WCGSDKMainIdCallbackMgr>.instance.popCallbackDealer(_callbackId);
            if (lvAction != null)
            {
                lvAction(_isSuc);
            }
        }
    }
    //-----------------OBB数据准备 End-

    //-----------------请求退出游戏 Start-

    public void reqExitGame()
    {
        // Sends the exit request with no payload.
        WCGSDKAccessMgr.instance.connectUnityToSDK((int)EWCGSdkMainProtocol.SAFETY_PERMISSIONS,
                                                   (int)EWCGSdkSubProtocol.EXIT_GAME,
                                                   new WCGSDK2GC_001_010_RetExitGame());
    }

    public void retExitGame(bool _isSuc)
    {
        // Quits whatever _isSuc says.
        Application.Quit();
    }
    //-----------------请求退出游戏 End-
    
    //-----------------是否有退出界面 Start-

    public void reqSDKIsHaveExitGameTipBox()
    {
        WCGSDKAccessMgr.instance.connectUnityToSDK((int)EWCGSdkMainProtocol.SAFETY_PERMISSIONS,
                                                   (int)EWCGSdkSubProtocol.SDK_ISHAVE_EXIT_GAME_TIPBOX,
                                                   new WCGSDK2GC_001_011_RetSDKIsHaveExitGameTipBox());
    }


    //returns
    public void retSDKIsHaveExitGameTipBox(bool _isSuc, bool _isHave)
    {
        // On success, the flag is stored and a second query follows for whether the SDK box should
        // appear in game. On failure, there is assumed to be no SDK exit box and that follow-up
        // query is not sent.
        if (_isSuc)
        {
            LANRARIASingleton<WCGSDKDataMgr>.instance.isHaveSDKExitTipBox = _isHave;
            reqSDKIsShowExitTipBoxForInGame();
        }
        else
        {
            LANRARIASingleton<WCGSDKDataMgr>.instance.isHaveSDKExitTipBox = false;
        }
    }
    //-----------------是否有退出界面 End-

    //-----------------请求游戏内是否显示SDK自己的退出框 Start-

    public void reqSDKIsShowExitTipBoxForInGame()
    {
        WCGSDKAccessMgr.instance.connectUnityToSDK((int)EWCGSdkMainProtocol.SAFETY_PERMISSIONS,
                                                   (int)EWCGSdkSubProtocol.SDK_ISSHOW_EXIT_TIPBOX_FOR_INGAME,
                                                   new WCGSDK2GC_001_013_RetSDKIsShowExitTipBoxForInGame());
    }


    //returns
    public void retSDKIsShowExitTipBoxForInGame(bool _isSuc, bool _isShow)
    {
        // A failed query stores false, so the in-game flag never keeps a value left over from an
        // earlier reply.
        if (_isSuc)
        {
            LANRARIASingleton<WCGSDKDataMgr>.instance.isShowExitTipBoxForInGame = _isShow;
        }
        else
        {
            LANRARIASingleton<WCGSDKDataMgr>.instance.isShowExitTipBoxForInGame = false;
        }
    }
    //-----------------请求游戏内是否显示SDK自己的退出框 End-
}
