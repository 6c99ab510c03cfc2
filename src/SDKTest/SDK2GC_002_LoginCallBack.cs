/*
 * Handles the SDK's replies to auto-login and to regular login. A success reply is JSON whose
 * loginResult field is itself a JSON string; that inner object supplies id, token and player info,
 * which fill a reused account record. The record is pushed to the shared ILoginCallback before the
 * login type and registration info are saved locally. Failures and unreadable replies clear the
 * account info on the callback.
 */
using LitJson;
using SLGGame;

using UnityEngine;

namespace SDKTest
{
    /// <summary>
    /// 自动登录回调===> GS2GC_RetAutoLogin;
    /// </summary>
    class SDK2GC_002_001_RetAutoLogin : LoginCallBack, _IWCGSDKCallbackDealer
    {
        /// <summary>
        /// One record per handler, overwritten on each success; the LANRARIAAccountInfo property
        /// returns this same object, not a copy.
        /// </summary>
        SLGGame.LANRARIAAccountInfo mAccountInfo = new SLGGame.LANRARIAAccountInfo();

        public LANRARIAAccountInfo LANRARIAAccountInfo
        {
            get { return mAccountInfo; }
        }

        public SDK2GC_002_001_RetAutoLogin(ILoginCallback _callback)
            : base(_callback)
        {

        }

        public void onFail(int _errCode, string _res)
        {
            SDKLogger.LogErrorFormat("-----sdk-登录验证失败:{0}", _res);

            // The failure text is itself parsed as an auto-login reply, and its inner result is
            // only logged.
            WCGSDKReturn_AutoLogin retobj = JsonMapper.ToObject<WCGSDKReturn_AutoLogin>(_res);
            // A reply without a login result is logged as unreadable; the account is cleared below either way.
            if (retobj != null && !string.IsNullOrEmpty(retobj.loginResult))
            {
                PHPLoginCallBackData _loginData = JsonMapper.ToObject<PHPLoginCallBackData>(retobj.loginResult);
                SDKLogger.Log(_loginData.ToString());
            }
            else
            {
                SDKLogger.LogError("-----sdk-自动解析数据失败");
            }

            _mLoginCallBackInterface.SetAccountInfo(string.Empty);
            _mLoginCallBackInterface.UserName = string.Empty;
        }

        public void onSuc(string _res)
        {
            SDKLogger.Log("-----sdk-自动登录验证成功");

            WCGSDKReturn_AutoLogin retobj = JsonMapper.ToObject<WCGSDKReturn_AutoLogin>(_res);
            if (retobj != null)
            {
                // Second parse: loginResult is a JSON string nested inside the reply.
                PHPLoginCallBackData _loginData = JsonMapper.ToObject<PHPLoginCallBackData>(retobj.loginResult);
                var dataStr = _loginData.ToString();
                Debug.Log(dataStr);
                // The numeric id becomes the user name and the token becomes the password.
                mAccountInfo.userName = _loginData.id.ToString();
                mAccountInfo.password = _loginData.token;
                mAccountInfo.playerInfo = _loginData.player_info;

                // The callback gets the record's ToString form; the user name is set separately.
                _mLoginCallBackInterface.SetAccountInfo(mAccountInfo.ToString());
                _mLoginCallBackInterface.UserName = mAccountInfo.userName;

                // The login type is on the outer reply, so it is copied onto the inner data before
                // saveLoginType, which receives only that object.
                _loginData.loginType = (EWCGAppLoginPlatformType)retobj.loginType;

                WCGSDKLocalSave.instance.saveLoginType(_loginData);
                Ixdalor2SDKUserRegistLocalSave.instance.SaveRegInfo(_loginData.player_info);

            }
            else
            {
                SDKLogger.LogError("-----sdk-自动登录解析数据失败");
                _mLoginCallBackInterface.SetAccountInfo(string.Empty);
                _mLoginCallBackInterface.UserName = string.Empty;
            }
        }
    }
    /// <summary>
    /// 游戏登录回调===> GS2GC_RetLogin;
    /// </summary>
    class SDK2GC_002_002_RetLogin : LoginCallBack, _IWCGSDKCallbackDealer
    {
        SLGGame.LANRARIAAccountInfo mAccountInfo = new SLGGame.LANRARIAAccountInfo();

        public LANRARIAAccountInfo LANRARIAAccountInfo
        {
            get { return mAccountInfo; }
        }


        public SDK2GC_002_002_RetLogin(ILoginCallback _callback)
            : base(_callback)
        {

        }
        /// <summary>
        /// 登录失败回调;
        /// </summary>
        /// <param name="_errCode"></param>
        /// <param name="_res"></param>
        public void onFail(int _errCode, string _res)
        {
            SDKLogger.LogErrorFormat("-----sdk-登录验证失败: {0}", _res);
            var _jsonStr = _res;
            // Parsed as a login-failure shape; a cancel flag of 1 only adds a warning and changes
            // no state.
            WCGSDKReturn_LoginFail retobj = LitJson.JsonMapper.ToObject<WCGSDKReturn_LoginFail>(_jsonStr);

            if (retobj != null)
            {
                if (retobj.isCancelLogin == 1)
                {
                    SDKLogger.LogWarning("...用户在登录时执行取消...");
                }
            }
            else
            {
                SDKLogger.LogError("-----sdk-登录返回的数据解析失败");

                // UserName is cleared only when the reply cannot be parsed, so a readable failure
                // keeps the previous name, while the account info below is cleared in every case.
                _mLoginCallBackInterface.UserName = string.Empty;
            }
            _mLoginCallBackInterface.SetAccountInfo(string.Empty);
        }
        /// <summary>
        /// 登录成功回调;
        /// </summary>
        /// <param name="_res"></param>
        public void onSuc(string _res)
        {
            SDKLogger.Log("-----sdk-登录验证成功");

            var _jsonStr = _res;
            // Same flow as the auto-login success handler, except that the outer reply is read as
            // WCGSDKReturn_LoginSuc and its login type is also logged.
            WCGSDKReturn_LoginSuc retobj = LitJson.JsonMapper.ToObject<WCGSDKReturn_LoginSuc>(_jsonStr);

            if (retobj != null)
            {
                UnityEngine.Debug.LogFormat("**********登录类型:{0}", retobj.loginType);

                PHPLoginCallBackData _loginData = JsonMapper.ToObject<PHPLoginCallBackData>(retobj.loginResult);
                var dataStr = _loginData.ToString();
                Debug.Log(dataStr);
                mAccountInfo.userName = _loginData.id.ToString();
                mAccountInfo.password = _loginData.token;
                mAccountInfo.playerInfo = _loginData.player_info;

                _mLoginCallBackInterface.SetAccountInfo(mAccountInfo.ToString());
                _mLoginCallBackInterface.UserName = mAccountInfo.userName;

                _loginData.loginType = (EWCGAppLoginPlatformType)retobj.loginType;

                // These local saves run after the callback has been updated.
                WCGSDKLocalSave.instance.saveLoginType(_loginData);
                Ixdalor2SDKUserRegistLocalSave.instance.SaveRegInfo(_loginData.player_info);
            }
            else
            {
                SDKLogger.LogError("-----sdk-登录解析数据失败");
                _mLoginCallBackInterface.SetAccountInfo(string.Empty);
                _mLoginCallBackInterface.UserName = string.Empty;
            }
        }
    }
}
