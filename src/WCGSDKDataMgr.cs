using System;
using System.Collections.Generic;
using SLGGame;
using UnityEngine;

/// <summary>
/// State of the native SDK: the start-up stages passed, the device config, the login and payment
/// platforms of this build, the bind state and the user centre messages.
/// </summary>
public class WCGSDKDataMgr : WCGSingleton<WCGSDKDataMgr>
{
    // Login platforms of this build, in the order the login window lists them.
    private static readonly EWCGAppLoginPlatformType[] _g_loginPlatforms = { EWCGAppLoginPlatformType.GUEST, EWCGAppLoginPlatformType.GOOGLE, EWCGAppLoginPlatformType.FACEBOOK };

    // Mobile devices log in through the SDK; PC uses account and password. The build's platform decides.
    public EWCGDeviceOSType deviceOSTye = Application.platform == RuntimePlatform.Android ? EWCGDeviceOSType.Android
        : Application.platform == RuntimePlatform.IPhonePlayer ? EWCGDeviceOSType.IOS : EWCGDeviceOSType.PC;
    public bool isFristLogin = true;
    public bool isReAutoLogin;
    public EWCGAppLoginPlatformType reAutoLoginType;
    public bool isUseSDKDebugConfig;
    public bool isHaveSDKExitTipBox;
    public bool isShowExitTipBoxForInGame;

    private bool _m_bIsPermissionsSuc;
    private bool _m_bIsGetSDKConfigSuc;
    private bool _m_bIsLoadSDKRefDataSuc;
    private bool _m_bIsInitSDKSuc;
    private bool _m_bIsUpdateSDKSuc;
    private bool _m_bIsGuestBind;
    private WCGSDKReturn_SDKConfig _m_sdkConfig;
    private List<WCGSDKLoginPlatformInfo> _m_lSDKLoginPlatformList = new List<WCGSDKLoginPlatformInfo>();
    private List<WCGSDKPayPlatformInfo> _m_lSDKPayPlatformList = new List<WCGSDKPayPlatformInfo>();
    private Dictionary<int, string> _m_dicSDKUserCenter = new Dictionary<int, string>();

    public bool isGetSDKConfigSuc { get { return _m_bIsGetSDKConfigSuc; } }
    public bool isLoadSDKRefDataSuc { get { return _m_bIsLoadSDKRefDataSuc; } }
    public bool isInitSDKSuc { get { return _m_bIsInitSDKSuc; } }
    public bool isUpdateSDKSuc { get { return _m_bIsUpdateSDKSuc; } }
    public List<WCGSDKLoginPlatformInfo> sdkLoginPlatformList { get { return _m_lSDKLoginPlatformList; } }
    public List<WCGSDKPayPlatformInfo> sdkPayPlatformList { get { return _m_lSDKPayPlatformList; } }

    public bool isSDKLogin()
    {
        return deviceOSTye != EWCGDeviceOSType.PC;
    }

    /// <summary>
    /// A saved game token may stand for a login on any platform this build offers.
    /// </summary>
    public bool isUseGameTokenLogin(EWCGAppLoginPlatformType _loginType)
    {
        return null != getSDKLoginPlatformInfo(_loginType);
    }

    public void setPermissionsState(bool _isSuc) { _m_bIsPermissionsSuc = _isSuc; }
    public void setLoadSDKRefDataState(bool _isSuc) { _m_bIsLoadSDKRefDataSuc = _isSuc; }
    public void setInitSDKState(bool _isSuc) { _m_bIsInitSDKSuc = _isSuc; }
    public void setUpdateSDKState(bool _isSuc) { _m_bIsUpdateSDKSuc = _isSuc; }
    public void setGuestIsBind(bool _isBind) { _m_bIsGuestBind = _isBind; }

    public void setGetSDKConfigState(bool _isSuc, WCGSDKReturn_SDKConfig _sdkConfig)
    {
        _m_bIsGetSDKConfigSuc = _isSuc;
        _m_sdkConfig = _sdkConfig;
    }

    public void setSDKUserCenterList(int _index, string _msg)
    {
        _m_dicSDKUserCenter[_index] = _msg;
    }

    /// <summary>
    /// Maps the SDK's language code ("en", "zh-TW", "pt_BR", ...) to the game language; unknown codes give NONE.
    /// </summary>
    public EWCGLanguage getLanguage(string _sdkLanguage)
    {
        if (string.IsNullOrEmpty(_sdkLanguage))
        {
            return EWCGLanguage.NONE;
        }
        string _code = _sdkLanguage.Trim().ToLowerInvariant().Replace('_', '-');
        if (_code == "zh-tw" || _code == "zh-hk" || _code == "zh-hant")
        {
            return EWCGLanguage.TW;
        }
        switch (_code.Split('-')[0])
        {
            case "en": return EWCGLanguage.EN;
            case "zh": return EWCGLanguage.CN;
            case "ja": return EWCGLanguage.JP;
            case "ko": return EWCGLanguage.KR;
            case "ru": return EWCGLanguage.RU;
            case "de": return EWCGLanguage.DE;
            case "fr": return EWCGLanguage.FR;
            case "es": return EWCGLanguage.ES;
            case "pt": return EWCGLanguage.PT;
            case "tr": return EWCGLanguage.TR;
        }
        return EWCGLanguage.NONE;
    }

    public WCGSDKLoginPlatformInfo getSDKLoginPlatformInfo(EWCGAppLoginPlatformType _loginType)
    {
        for (int i = 0; i < _m_lSDKLoginPlatformList.Count; ++i)
        {
            if (_m_lSDKLoginPlatformList[i].loginType == _loginType)
            {
                return _m_lSDKLoginPlatformList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Builds the login and payment platforms of this build from the app login platform table
    /// (icons) and the PHP config (the guest sign address).
    /// </summary>
    public void loadSDKRefData(Action<bool> _callback)
    {
        _m_lSDKLoginPlatformList.Clear();
        _m_lSDKPayPlatformList.Clear();
        string _signUrl = string.Empty;
        if (WCGSingleton<WCGPHPConfigMgr>.instance.isDownloadSuc && null != WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig)
        {
            _signUrl = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.userSignUrl + "/Login/UidReg";
        }
        var _refMap = WCGSingleton<WCGPRefCoreMgr>.instance.appLoginPlatformMap;
        for (int i = 0; i < _g_loginPlatforms.Length; ++i)
        {
            WCGSDKLoginPlatformInfo _info = new WCGSDKLoginPlatformInfo();
            _info.loginType = _g_loginPlatforms[i];
            _info.loginName = _info.loginType == EWCGAppLoginPlatformType.GUEST ? "Guest" : _info.loginType == EWCGAppLoginPlatformType.GOOGLE ? "Google" : "Facebook";
            LANRARIAAppLoginPlatformRefObj _ref = (null == _refMap) ? null : _refMap.getRef((int)_info.loginType);
            if (null != _ref)
            {
                _info.loginIcon = _ref.icon;
            }
            _info.loginSignUrl = _signUrl;
            _info.adfrom1 = LoginUtils.getSDKAdfrom(_info.loginType);
            _info.adfrom2 = string.Empty;
            _m_lSDKLoginPlatformList.Add(_info);
        }
        WCGSDKPayPlatformInfo _payInfo = new WCGSDKPayPlatformInfo();
        _payInfo.payType = deviceOSTye == EWCGDeviceOSType.IOS ? EWCGAppPayPlatformType.APPSTORE : EWCGAppPayPlatformType.GOOGLE;
        _payInfo.currency = "USD";
        _m_lSDKPayPlatformList.Add(_payInfo);
        if (null != _callback)
        {
            _callback(_m_lSDKLoginPlatformList.Count > 0);
        }
    }

    /// <summary>
    /// Logs in again from the login stage with the given platform. The saved game token belongs to
    /// the account being left, so it is dropped and the SDK is asked again.
    /// </summary>
    public void ReLogin(EWCGAppLoginPlatformType _loginType)
    {
        isReAutoLogin = true;
        reAutoLoginType = _loginType;
        WCGLoginTokenSetting.instance.ClearSettinInfo();
        Singleton<WCGGame>.instance.Login(null);
    }
}
