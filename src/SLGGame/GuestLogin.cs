/*
 * Performs a guest login over HTTP on a singleton. Login checks configuration, builds the
 * device-keyed payloads and an MD5 signature, and hands off to DoLogin, which posts them as a
 * multipart form; PostCallBack handles the reply. The escaped payloads, signature, target URL and
 * retry counter live in fields, so each retry resends the same signed request. Failed requests are
 * retried on the configured URL, then on a fixed fallback URL. The caller's callback is cleared
 * once a result has been reported.
 */
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

namespace SLGGame
{
    public class GuestLogin : Singleton<GuestLogin>
    {
        /// <summary>
        /// URL-escaped JSON holding only the UID; it is sent as login_data and is the first part of
        /// the signed string.
        /// </summary>
        string _m_loginRSADataCode;
        string _m_phpPostDataCode;
        string _m_loginURL;

        string _m_signMd5;

        /// <summary>
        /// Attempt number on the current URL, starting at 1; PostCallBack allows five attempts per
        /// URL.
        /// </summary>
        int _m_retryCount;

        _IWCGSDKCallbackDealer _m_callback;

        /// <summary>
        /// Once set, it stays set for the life of the singleton, so later Login calls start on the
        /// fallback URL and get only five attempts before failing.
        /// </summary>
        bool _m_useIp;

        /// <summary>
        /// A second call while a request is pending overwrites the shared fields and callback, so
        /// the earlier request's reply goes to the new callback.
        /// </summary>
        public void Login(_IWCGSDKCallbackDealer _callback)
        {
            _m_callback = _callback;

            // Fails at once with code 1 when the PHP configuration has not downloaded, and nothing
            // is sent.
            if (!LANRARIASingleton<WCGPHPConfigMgr>.instance.isDownloadSuc)
            {
                Debug.LogErrorFormat("游客登录时,php配置没有下载成功");
                _callback.onFail(LoginUtils.LoginErrorCode_NoConfinger, "缺少php配置");
                return;
            }

            var loginPlatformInfo = LANRARIASingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(EWCGAppLoginPlatformType.GUEST);
            if (loginPlatformInfo == null)
            {
                Debug.LogErrorFormat("游客登陆时loginPlatformInfo == null");
                _callback.onFail(LoginUtils.LoginErrorCode_NoConfinger, "缺少登录配置");
                return;
            }

            _m_loginURL = loginPlatformInfo.loginSignUrl;
            if (_m_useIp)
            {
                _m_loginURL = "http://203.0.113.10/Login/UidReg";
            }

            JsonData _loginJson = new JsonData();
            string _deviceUniqueIdentifier = LoginUtils.GetDeviceUniqueIdentifier();

            _loginJson["UID"] = _deviceUniqueIdentifier;

            Debug.LogFormat("游客登录数据 loginJson ={0}", _loginJson.ToJson());
            // Escaping happens before signing, so the signature covers exactly the strings placed
            // in the form.
            _m_loginRSADataCode = WWW.EscapeURL(_loginJson.ToJson());

            var phpPostData = GetPHPPostData(loginPlatformInfo, _deviceUniqueIdentifier);

            Debug.LogFormat("游客登录Post给PHP的数据:{0}", phpPostData);
            _m_phpPostDataCode = WWW.EscapeURL(phpPostData);

            // Order matters: login data, then player info, then the key. getMD5 emits uppercase
            // hex, so the digest is lowercased before it goes in the sign field.
            var preSignStr = _m_loginRSADataCode + _m_phpPostDataCode + string.Empty + KeyUtils.SignKey;
            _m_signMd5 = CryptoUtils.getMD5(preSignStr).ToLower();

            // Resetting here gives every Login call a fresh retry budget.
            _m_retryCount = 1;
            DoLogin();

        }

        void DoLogin()
        {
            List<IMultipartFormSection> _postDatas = new List<IMultipartFormSection>();

            _postDatas.Add(new MultipartFormDataSection("login_data", _m_loginRSADataCode));
            _postDatas.Add(new MultipartFormDataSection("player_info", _m_phpPostDataCode));
            _postDatas.Add(new MultipartFormDataSection("sign_type", "md5"));
            _postDatas.Add(new MultipartFormDataSection("sign", _m_signMd5));



            UnityWebRequest _www = UnityWebRequest.Post(_m_loginURL, _postDatas);
            var _asyncOp = _www.SendWebRequest();
            // The request completes asynchronously, and PostCallBack runs from the completed
            // event.
            _asyncOp.completed += PostCallBack;
        }

        void PostCallBack(AsyncOperation _asyncOp)
        {
            UnityWebRequest _www = (_asyncOp as UnityWebRequestAsyncOperation).webRequest;
            if (_www.isNetworkError || _www.isHttpError)
            {
                Debug.LogErrorFormat("游客登录错误 isNetwrokError:{0} isHttpError:{1} RespondCode:{2} Error:{3} url:{4}, retryCount:{5}", _www.isNetworkError, _www.isHttpError,
                      _www.responseCode, _www.error, _m_loginURL, _m_retryCount);

                // Trace from count 1: failures at counts 1 to 4 each resend and increment, so the
                // fifth failure reaches the else branch after five attempts on this URL.
                if (_m_retryCount < 5)
                {
                    DoLogin();
                    _m_retryCount++;
                }
                else
                {
                    // The switch to the fallback URL happens only once; when its budget is also
                    // used up, onFail gets code 2 and the last request's error text.
                    if (!_m_useIp)
                    {
                        _m_useIp = true;
                        _m_loginURL = "http://203.0.113.10/Login/UidReg";
                        _m_retryCount = 1;
                        DoLogin();
                    }
                    else
                    {

                        if (_m_callback != null)
                        {
                            _m_callback.onFail(LoginUtils.LoginErrorCode_LoginFail, _www.error);
                            _m_callback = null;
                        }
                    }
                }
            }
            else
            {
                string _resultDataString = _www.downloadHandler.text;
                Debug.Log(_resultDataString);
                try
                {
                    var resultObj = JsonMapper.ToObject<GuestLoginPHPResultData>(_resultDataString);

                    // State 1000 means success. The raw reply is forwarded inside a JSON wrapper
                    // with the GUEST login type, so the caller parses the full reply itself.
                    if (resultObj.state == 1000)
                    {
                        if (_m_callback != null)
                        {
                            Debug.Log(resultObj.msg);
                            JsonData finalData = new JsonData();
                            finalData["loginType"] = (int)EWCGAppLoginPlatformType.GUEST;
                            finalData["loginResult"] = _resultDataString;
                            _m_callback.onSuc(finalData.ToJson());
                        }
                    }
                    else
                    {
                        // Other states pass the server's own state and msg to onFail, so these
                        // codes share one space with LoginUtils' codes 1 to 3.
                        if (_m_callback != null)
                            _m_callback.onFail(resultObj.state, resultObj.msg);
                    }
                }
                catch (Exception e)
                {

                    // An unparseable reply reports code 3, with that number as its message.
                    Debug.LogErrorFormat("登录返回数据:{0}解析失败 Error:{1}", _resultDataString, e.Message);
                    if (_m_callback != null)
                        _m_callback.onFail(LoginUtils.LoginErrorCode_ResultData_Unknown, LoginUtils.LoginErrorCode_ResultData_Unknown.ToString());
                }
                finally
                {
                    // Clears the callback after every reply that reached the server, including
                    // after onSuc.
                    _m_callback = null;
                }
            }
        }


        /// <summary>
        /// Builds the player_info JSON. Config-derived fields are skipped when phpUrlForLoginConfig
        /// is null, and a non-numeric gameId leaves gameid at 0.
        /// </summary>
        string GetPHPPostData(WCGSDKLoginPlatformInfo loginPlatformInfo, string _deviceUniqueIdentifier)
        {
            PHPLoginPostData _phpPostData = new PHPLoginPostData();
            _phpPostData.operation = 1;
            if (LANRARIASingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig != null)
            {
                _phpPostData.carrier = LANRARIASingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.carrier;
                _phpPostData.platform = LANRARIASingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.platformId;
                int _tempGameID = 0;
                int.TryParse(LANRARIASingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.gameId, out _tempGameID);
                _phpPostData.gameid = _tempGameID;
            }

            if (loginPlatformInfo != null)
            {
                _phpPostData.adfrom = loginPlatformInfo.adfrom1;
                _phpPostData.adfrom2 = loginPlatformInfo.adfrom2;
            }

            // The same device identifier fills adid and udid and is also the UID in login_data.
            _phpPostData.adid = _deviceUniqueIdentifier;  //广告标识符
            _phpPostData.udid = _deviceUniqueIdentifier;
            _phpPostData.os = LoginUtils.GetAndroidVersion();   //操作系统版本号
            _phpPostData.device = LoginUtils.GetDeviceModel();  //设备型号
            _phpPostData.mac = LoginUtils.GetMacAddress();  //机器mac地址
            _phpPostData.ip = LoginUtils.GetIP();  //IP地址
            _phpPostData.sdkadfrom = LoginUtils.getSDKAdfrom(EWCGAppLoginPlatformType.GUEST);
            _phpPostData.email = string.Empty; //绑定邮箱地址

            string sendString = JsonMapper.ToJson(_phpPostData);
            return sendString;
        }
    }
}
