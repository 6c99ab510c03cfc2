/*
 * Log-only handlers for guest bind-state queries and for guest and third-party bind replies; none
 * of them changes state. Each parses the reply JSON and logs what it finds, or logs a parse error
 * when the result is null.
 */
using LitJson;
using SLGGame;
using System;

using UnityEngine;

namespace SDKTest
{
    /// <summary>
    /// 游客账号绑定状态;
    /// </summary>
    public class SDK2GC_002_010_RetIsGuestBind : _IWCGSDKCallbackDealer
    {

        public void onFail(int _errCode, string _res)
        {
            SDKLogger.LogErrorFormat("-----sdk-获取游客账号绑定状态失败:{0}",_res);
        }

        public void onSuc(string _res)
        {

            SDKLogger.LogFormat("-----sdk-获取游客账号绑定状态成功: {0}",_res);


            SLGSDKReturn_IsBind retobj = JsonMapper.ToObject<SLGSDKReturn_IsBind>(_res);

            if (retobj != null)
            {

                // A false status is reported as bound and true as unbound, and channels are listed
                // only in the bound case.
                SDKLogger.Log("绑定状态 = " + (!retobj.status ? "已绑定" : "未绑定"));
                if (!retobj.status)
                {
                    SDKLogger.Log(" 绑定的渠道列表:");
                    // binuid is a comma-separated list of pipe-separated pairs; for "a|1,b|2" this
                    // logs "a 1" then "b 2". Only the first two parts of each pair are logged.
                    var _array = retobj.binuid.Split(',');
                    foreach (string rel in _array)
                    {
                        var _rel = rel.Split('|');
                        SDKLogger.Log(_rel[0] +" "+_rel[1]);
                    }

                }
            }
            else
            {

                SDKLogger.LogError("-----sdk-解析绑定数据失败");
            }
        }
    }
    /// <summary>
    /// 游客账号绑定;
    /// </summary>
    public class SDK2GC_002_011_RetBindGuest : _IWCGSDKCallbackDealer
    {
        /// <summary>
        /// Any failure, whatever its code, is logged as the user cancelling the bind.
        /// </summary>
        public void onFail(int _errCode, string _res)
        {
            SDKLogger.LogError("-----sdk-用户取消绑定");
        }

        public void onSuc(string _res)
        {
            SDKLogger.LogFormat("-----sdk-游客账号绑定返回: {0}", _res);
            var _jsonStr = _res;
            WCGSDKReturn_BindGuest retobj = LitJson.JsonMapper.ToObject<WCGSDKReturn_BindGuest>(_jsonStr);

            if (retobj != null)
            {
                // A bindstate of 0 means failure; any other value logs the login type together
                // with the state.
                if (retobj.bindstate == 0)
                {
                    SDKLogger.Log("绑定失败！！");
                }else
                {
                    SDKLogger.Log("绑定类型 = " + retobj.loginType + " 绑定状态:" + retobj.bindstate);
                }
            }
            else
            {
                Debug.Log("robin-----sdk-解析数据失败");

            }
        }
    }

    /// <summary>
    /// Handles third-party bind replies the same way as guest bind replies, reusing the
    /// WCGSDKReturn_BindGuest shape.
    /// </summary>
    public class SDK2GC_002_013_RetThirdBind : _IWCGSDKCallbackDealer
    {
        public void onFail(int _errCode, string _res)
        {
            SDKLogger.LogError("-----sdk-用户取消绑定");
        }

        public void onSuc(string _res)
        {
            SDKLogger.LogFormat("-----sdk第三方账号绑定返回: {0}", _res);
            var _jsonStr = _res;
            WCGSDKReturn_BindGuest retobj = LitJson.JsonMapper.ToObject<WCGSDKReturn_BindGuest>(_jsonStr);

            if (retobj != null)
            {
                if (retobj.bindstate == 0)
                {
                    SDKLogger.Log("绑定失败！！");
                }
                else
                {
                    SDKLogger.Log("绑定类型 = " + retobj.loginType + " 绑定状态:" + retobj.bindstate);
                }
            }
            else
            {
                Debug.Log("robin-----sdk-解析数据失败");

            }
        }
    }
}
