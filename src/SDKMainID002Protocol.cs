/*
 * Handles SDK results for the 002 message group: auto login, login, user center queries and guest
 * account binding. Each dealer parses the SDK JSON with LitJson and reports to
 * WCGSDKMainId002ProtocolMgr. The login results hold a second JSON string in loginResult that
 * becomes a PHPLoginCallBackData, and on success the login type and player_info are saved locally
 * before the manager is told. The bind state handler also rewrites the Google and Facebook account
 * names in SettingMgr, and the guest bind result closes the blank mask window.
 */
using System;
using LitJson;
using UnityEngine;

public class WCGSDK2GC_002_001_RetAutoLogin : _IWCGSDKCallbackDealer
{
	public WCGSDK2GC_002_001_RetAutoLogin()
	{

	}
    /// <summary>
    /// The error code is not read; the payload still gives the login type, and any nested login
    /// data, to the manager with a false flag.
    /// </summary>
    public void onFail(int _errCode, string _res)
    {
        Debug.LogFormat("Cloud-----sdk-登录验证失败:{0}", _res);
        var ret = JsonMapper.ToObject<WCGSDKReturn_AutoLogin>(_res);
        if (ret != null)
        {
            // loginResult is a JSON string nested inside the SDK JSON, so it needs a second parse.
            // An empty or missing loginResult yields a data object carrying only the login type.
            PHPLoginCallBackData _phpLoginCallData = string.IsNullOrEmpty(ret.loginResult) ? null : JsonMapper.ToObject<PHPLoginCallBackData>(ret.loginResult);
            if (_phpLoginCallData == null)
                _phpLoginCallData = new PHPLoginCallBackData();
            _phpLoginCallData.loginType = (EWCGAppLoginPlatformType)ret.loginType;
            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retAutoLogin(false, _phpLoginCallData);
        }
        else
        {
            Debug.Log("Cloud-----sdk-解析数据失败");
            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retAutoLogin(false, null);
        }
    }
    /// <summary>
    /// A success callback only counts as success when the nested loginResult parses: otherwise the
    /// manager gets false and data with just the login type, and nothing is saved locally.
    /// </summary>
    public void onSuc(string _res)
    {
        Debug.LogFormat("Cloud-----sdk-登录验证成功:{0}", _res);
        var ret = JsonMapper.ToObject<WCGSDKReturn_AutoLogin>(_res);
        if (ret != null)
        {
            PHPLoginCallBackData _phpLoginCallData = string.IsNullOrEmpty(ret.loginResult) ? null : JsonMapper.ToObject<PHPLoginCallBackData>(ret.loginResult);
            if (_phpLoginCallData == null)
            {
                Debug.Log("Cloud-----sdk-解析数据失败");
                _phpLoginCallData = new PHPLoginCallBackData();
                _phpLoginCallData.loginType = (EWCGAppLoginPlatformType)ret.loginType;
                WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retAutoLogin(false, _phpLoginCallData);
                return;
            }
            // loginType is set after parsing, so the outer payload's value wins over any loginType
            // key inside loginResult.
            _phpLoginCallData.loginType = (EWCGAppLoginPlatformType)ret.loginType;
            // Both saves run before retAutoLogin, so local storage already holds this login when
            // the manager is notified.
            WCGSDKLocalSave.instance.saveLoginType(_phpLoginCallData);
            Ixdalor2SDKUserRegistLocalSave.instance.SaveRegInfo(_phpLoginCallData.player_info);
            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retAutoLogin(true, _phpLoginCallData);
        }
        else
        {
            Debug.Log("Cloud-----sdk-解析数据失败");
            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retAutoLogin(false, null);
        }
    }
}

public class WCGSDKReturn_AutoLogin
{
    public int loginType;
    public string loginResult;
}

/// <summary>
/// Filled by LitJson from the nested loginResult JSON; the handlers then set loginType from the
/// outer payload.
/// </summary>
public class PHPLoginCallBackData
{
    public EWCGAppLoginPlatformType loginType;
    public int state;
    public string msg;
    public int id;
    public string token;
    public string player_info;
    /// <summary>
    /// Formats all six fields into one line, with token and player_info written as they are.
    /// </summary>
    public override string ToString()
    {
        string _out = string.Format("loginType: {0}, state:{1}, msg:{2}, id:{3}, token:{4}, player_info:{5}", loginType, state, msg, id, token, player_info);
        return _out;
    }
}

public class WCGSDK2GC_002_002_RetLogin : _IWCGSDKCallbackDealer
{
	public WCGSDK2GC_002_002_RetLogin()
	{

	}
    /// <summary>
    /// Failure payloads carry no login data: only loginType is copied into a fresh data object, and
    /// a payload that parses to null gives the manager null.
    /// </summary>
    public void onFail(int _errCode, string _res)
    {
        var ret = JsonMapper.ToObject<WCGSDKReturn_LoginFail>(_res);
        if (ret != null)
        {
            PHPLoginCallBackData _phpLoginCallData = new PHPLoginCallBackData();
            _phpLoginCallData.loginType = (EWCGAppLoginPlatformType)ret.loginType;
            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retLogin(false, _phpLoginCallData);
        }
        else
        {
            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retLogin(false, null);
        }

    }
    public void onSuc(string _res)
    {
        Debug.Log("Cloud-----sdk-WCGSDK2GC_002_002_RetLogin 登录验证成功");
        WCGSDKReturn_LoginSuc _Ret = JsonMapper.ToObject<WCGSDKReturn_LoginSuc>(_res);
        if (_Ret != null)
        {
            // Same rules as auto login: a missing or unparsable loginResult turns this success
            // callback into a false result carrying only the login type, and no local save
            // happens.
            PHPLoginCallBackData _phpLoginCallData = string.IsNullOrEmpty(_Ret.loginResult) ? null : JsonMapper.ToObject<PHPLoginCallBackData>(_Ret.loginResult);
            if (_phpLoginCallData == null)
            {
                _phpLoginCallData = new PHPLoginCallBackData();
                _phpLoginCallData.loginType = (EWCGAppLoginPlatformType)_Ret.loginType;
                WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retLogin(false, _phpLoginCallData);
                return;
            }
            _phpLoginCallData.loginType = (EWCGAppLoginPlatformType)_Ret.loginType;
            // As in auto login, the login type and player_info are stored before retLogin is
            // called.
            WCGSDKLocalSave.instance.saveLoginType(_phpLoginCallData);
            Ixdalor2SDKUserRegistLocalSave.instance.SaveRegInfo(_phpLoginCallData.player_info);
            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retLogin(true, _phpLoginCallData);
        }
        else
        {
            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retLogin(false, null);
        }
    }
}

/// <summary>
/// Login result used from the main scene: instead of reporting straight to the manager, it checks
/// the state, saves the login, asks WCGGame to log in and reports only from
/// enterLoginStageCallback.
/// </summary>
public class WCGSDK2GC_002_002_RetLogin_MainScene : _IWCGSDKCallbackDealer
{
    public WCGSDK2GC_002_002_RetLogin_MainScene()
	{
	}

    /// <summary>
    /// Holds the parsed login data between onSuc and enterLoginStageCallback, which runs later and
    /// takes no parameters to receive it.
    /// </summary>
    private PHPLoginCallBackData _m_loginCallBackData;


    /// <summary>
    /// Failure is only logged; the manager is not told.
    /// </summary>
    public void onFail(int _errCode, string _res)
    {
        Debug.LogError("Cloud-----sdk-登录验证失败 in MainScene");
    }
    public void onSuc(string _res)
    {
        Debug.Log("Cloud-----sdk-WCGSDK2GC_002_002_RetLogin_MainScene 登录验证成功");
        WCGSDKReturn_LoginSuc _Ret = JsonMapper.ToObject<WCGSDKReturn_LoginSuc>(_res);
        if (_Ret != null)
        {
            // The field is written before the checks below, so after a failed check it still holds
            // the rejected data.
            _m_loginCallBackData = JsonMapper.ToObject<PHPLoginCallBackData>(_Ret.loginResult);
            if (_m_loginCallBackData == null)
            {
                Debug.LogError("登录失败! 序列化 PHPLoginCallBackData失败!");
                return;
            }

            // Any state other than 1000 stops here after logging, with nothing saved and no login
            // started.
            if (_m_loginCallBackData.state != 1000)
            {
                Debug.LogErrorFormat("登录失败! {0}", _m_loginCallBackData.state);

                return;
            }
            
            _m_loginCallBackData.loginType = (EWCGAppLoginPlatformType)_Ret.loginType;
			WCGSDKLocalSave.instance.saveLoginType (_m_loginCallBackData);
            Ixdalor2SDKUserRegistLocalSave.instance.SaveRegInfo(_m_loginCallBackData.player_info);
            // enterLoginStageCallback is passed as the completion callback, so the manager hears
            // of the login only once WCGGame invokes it.
            SLGGame.Singleton<SLGGame.WCGGame>.instance.Login(enterLoginStageCallback);
        
        }
        else
        {
            Debug.LogError("登录失败! 序列化 WCGSDKReturn_LoginSuc失败!");
            return;
        }
    }


    /// <summary>
    /// Clears WorldMapMgr.isEnter, opens the login scene on its SDK_LOGIN view, and only then
    /// reports success with the data stored in onSuc.
    /// </summary>
    private void enterLoginStageCallback()
    {
        SLGGame.Singleton<SLGGame.WorldMapMgr>.instance.isEnter = false;
        SLGGame._NORRADORBasicUIScene<SLGGame.WCGPUISceneLogin>.instance.enterScene(SLGGame.UEWCGUISceneLoginViewEnum.SDK_LOGIN);
        WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retLogin(true, _m_loginCallBackData);
    }
}


public class WCGSDKReturn_LoginSuc
{
    public int loginType;
    public string loginResult;
}

public class WCGSDKReturn_LoginFail
{
    public int loginType;
    public int isCancelLogin;
}

public class WCGSDK2GC_002_006_RetUserCenterAmount : _IWCGSDKCallbackDealer
{
	public WCGSDK2GC_002_006_RetUserCenterAmount()
	{

	}
	/// <summary>
	/// Failure and an unparsable success both report false with amount 0.
	/// </summary>
	public void onFail(int _errCode,string _res) 
	{
        WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retUserCenterAmount(false, 0);
	}
	public void onSuc(string _res) 
	{
        WCGSDKReturn_UserCenterAmount _Ret = JsonMapper.ToObject<WCGSDKReturn_UserCenterAmount>(_res);
        if (_Ret != null)
        {
            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retUserCenterAmount(true, _Ret.amount);
        }
        else
        {
            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retUserCenterAmount(false, 0);
        }
	}
}

public class WCGSDKReturn_UserCenterAmount
{
    public int amount;
}

public class WCGSDK2GC_002_007_RetUserCenterMsgByIndex : _IWCGSDKCallbackDealer
{
    public WCGSDK2GC_002_007_RetUserCenterMsgByIndex()
    {

    }
    public void onFail(int _errCode, string _res)
    {
        // Failure reports index -1 and a null message, the same values used when the success
        // payload does not parse.
        WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retUserCenterMsgByIndex(false, -1, null);
    }
    public void onSuc(string _res)
    {
		WCGSDKReturn_UserCenterMsg _Ret = JsonMapper.ToObject<WCGSDKReturn_UserCenterMsg>(_res);
        if (_Ret != null)
        {
            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retUserCenterMsgByIndex(true, _Ret.index, _Ret.msg);
        }
        else
        {
            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retUserCenterMsgByIndex(false, -1, null);
        }
	}
}

public class WCGSDKReturn_UserCenterMsg
{
    public string msg;
    public int index;
}

public class WCGSDK2GC_002_008_RetProcessUserCenterByIndex : _IWCGSDKCallbackDealer
{
    public WCGSDK2GC_002_008_RetProcessUserCenterByIndex()
    {

    }
    public void onFail(int _errCode, string _res)
    {
        WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retProcessUserCenterByIndex(false);
    }
    /// <summary>
    /// The payload is not read; only which callback ran is reported.
    /// </summary>
    public void onSuc(string _res)
    {
        WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retProcessUserCenterByIndex(true);
    }
}

public class WCGSDK2GC_002_010_RetIsGuestBind : _IWCGSDKCallbackDealer
{
    public WCGSDK2GC_002_010_RetIsGuestBind()
    {

    }
    public void onFail(int _errCode, string _res)
    {
        Debug.Log("Cloud-----sdk-获取游客账号绑定状态失败");
        WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retGuestBindState(false, false);
    }
    public void onSuc(string _res)
    {
        Debug.Log("Cloud-----sdk-获取游客账号绑定状态成功 res=" + _res);

        SLGSDKReturn_IsBind _Ret = JsonMapper.ToObject<SLGSDKReturn_IsBind>(_res);
        if (_Ret != null)
        {
			// The second argument is the negation of status: status true reports false and status
			// false reports true.
			WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retGuestBindState (true, !_Ret.status);

            // binuid is a comma list of "channel|account" items. For example
            // "user_google|abc,user_facebook|xyz" gives googleAccount "abc" and fbAccount "xyz". A
            // null binuid is treated as an empty list.
            string[] splitChannels = (_Ret.binuid ?? string.Empty).Split(',');
            // Both accounts are cleared first, so a channel absent from binuid ends up empty
            // instead of keeping an older value.
            SLGGame.Singleton<SLGGame.SettingMgr>.instance.googleAccount = string.Empty;
            SLGGame.Singleton<SLGGame.SettingMgr>.instance.fbAccount = string.Empty;
            // Items are checked in order, so a later item for the same channel overwrites an
            // earlier one; an item containing both prefixes only sets googleAccount because of the
            // else.
            for (int i = 0; i < splitChannels.Length; i++)
            {
                if (splitChannels[i].Contains("user_google|"))
                {
                    // Replace removes every copy of the prefix, not just the leading one:
                    // "user_google|abc" gives "abc".
                    SLGGame.Singleton<SLGGame.SettingMgr>.instance.googleAccount = splitChannels[i].Replace("user_google|", string.Empty);
                }
                else if (splitChannels[i].Contains("user_facebook|"))
                {
                    SLGGame.Singleton<SLGGame.SettingMgr>.instance.fbAccount = splitChannels[i].Replace("user_facebook|", string.Empty);
                }
            }
            // The update message goes out after both account fields are final, and carries no
            // payload.
            SLGGame.SlgMsgSend.SendMsg(SLGGame.SlgMsgType.UPDATE_PLAYER_BIND, null);
        }
        else
        {
            Debug.Log("Cloud-----sdk-查询账号绑定解析数据失败");
            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retGuestBindState(false, false);
        }
    }
}

public class WCGSDKReturn_IsBindGuest
{
    public int bindState;
    public string channels;
}

/// <summary>
/// Parsed from the bind state payload: status feeds the bind flag and binuid holds the comma
/// separated channel list.
/// </summary>
public class SLGSDKReturn_IsBind
{
    public int uid;
    public bool status;
    public string binuid;
}

/// <summary>
/// Reports the result of binding the guest account and closes the blank mask window on every path,
/// failure included.
/// </summary>
public class WCGSDK2GC_002_011_RetBindGuest : _IWCGSDKCallbackDealer
{
    public WCGSDK2GC_002_011_RetBindGuest()
    {

    }
    public void onFail(int _errCode, string _res)
    {
        WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retBindGuest(false, 0, EWCGAppLoginPlatformType.NONE);
        SLGGame.SLGBasicUIWnd<SLGGame.GUIWndBlankMask, SLGGame.GUIMonoBlankMask>.instance.CloseWindow(false);
    }
    public void onSuc(string _res)
    {
        Debug.Log("WCGSDK2GC_002_011_RetBindGuest onSuc = " + _res);
        WCGSDKReturn_BindGuest _Ret = JsonMapper.ToObject<WCGSDKReturn_BindGuest>(_res);
        if (_Ret != null)
        {
            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retBindGuest(true,_Ret.bindstate, (EWCGAppLoginPlatformType)_Ret.loginType);
            // After a successful bind the bind state is requested again, once the manager has been
            // given the bind result.
            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.reqGuestBindState();
        }
        else
        {
            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retBindGuest(false,0,EWCGAppLoginPlatformType.NONE);
        }
        SLGGame.SLGBasicUIWnd<SLGGame.GUIWndBlankMask, SLGGame.GUIMonoBlankMask>.instance.CloseWindow(false);
    }
}

public class WCGSDKReturn_BindGuest
{
	public int loginType;
    public int bindstate;
}

/// <summary>
/// Forced bind reports like the normal bind result, but does not close the blank mask window or
/// request the bind state again.
/// </summary>
public class WCGSDK2GC_002_012_RetForcedBindGuest : _IWCGSDKCallbackDealer
{
    public WCGSDK2GC_002_012_RetForcedBindGuest()
    {

    }
    public void onFail(int _errCode, string _res)
    {
		WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retForcedBindGuest(false,0,EWCGAppLoginPlatformType.NONE);
    }
    public void onSuc(string _res)
    {
		WCGSDKReturn_ForcedBindGuest _Ret = JsonMapper.ToObject<WCGSDKReturn_ForcedBindGuest>(_res);
		if(_Ret != null)
		{
			WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retForcedBindGuest(true,_Ret.bindstate,(EWCGAppLoginPlatformType)_Ret.loginType);
		}
		else
		{
			WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.retForcedBindGuest(false,0,EWCGAppLoginPlatformType.NONE);
		}
    }

}

public class WCGSDKReturn_ForcedBindGuest
{
	public int loginType;
    public int bindstate;
}
