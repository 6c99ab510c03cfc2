using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// Unity side of the native SDK bridge. Each request gets a callback id under which its dealer waits;
/// the SDK's answer comes back through WCGUnitySDKAccess, which pops the dealer by that id.
/// </summary>
public class WCGSDKAccessMgr : WCGSingleton<WCGSDKAccessMgr>
{
    private int _m_iCallbackSerialize;

    private Dictionary<int, _IWCGSDKCallbackDealer> _m_dicCallbackDealer;

    public WCGSDKAccessMgr()
    {
        // 0 means "no dealer": the SDK's answer to such a request is dropped.
        _m_iCallbackSerialize = 1;
        _m_dicCallbackDealer = new Dictionary<int, _IWCGSDKCallbackDealer>();
    }

    public void connectUnityToSDK(int _mainId, int _subId, _IWCGSDKCallbackDealer _dealer, object _req = null)
    {
        int _callbackId = regCallbackDealer(_dealer);

        JsonData _json = new JsonData();
        _json["mainId"] = _mainId;
        _json["subId"] = _subId;
        _json["callbackId"] = _callbackId;
        _json["unityObj"] = WCGUnitySDKAccess.objName;
        _json["data"] = (null == _req) ? string.Empty : JsonMapper.ToJson(_req);
        string _jsonStr = _json.ToJson();
        Debug.Log("-----sdk-unity to sdk: " + _jsonStr);
        _callNative(_jsonStr);
    }

    public int regCallbackDealer(_IWCGSDKCallbackDealer _dealer)
    {
        if (null == _dealer)
        {
            return 0;
        }
        int _callbackId = _m_iCallbackSerialize++;
        _m_dicCallbackDealer.Add(_callbackId, _dealer);
        return _callbackId;
    }

    /// <summary>
    /// Takes the dealer out of the registry, so each answer reaches its dealer once.
    /// </summary>
    public _IWCGSDKCallbackDealer popCallbackDealer(int _callbackId)
    {
        _IWCGSDKCallbackDealer _dealer = null;
        if (_m_dicCallbackDealer.TryGetValue(_callbackId, out _dealer))
        {
            _m_dicCallbackDealer.Remove(_callbackId);
        }
        return _dealer;
    }

    /// <summary>
    /// The one place a request leaves for the device. On a phone this is the native plugin's
    /// unityToSDK through AndroidJavaClass; here it is the device SDK stand-in (stubs/Servers).
    /// </summary>
    private void _callNative(string _jsonStr)
    {
        Servers.DeviceSdk.instance.unityToSDK(_jsonStr);
    }
}
