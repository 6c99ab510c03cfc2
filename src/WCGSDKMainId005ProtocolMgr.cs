/*
 * Handles SDK answers on the system main protocol. The storage size by path request keeps its
 * caller's callback in one field until the answer arrives. Other answers are only logged or
 * ignored, and permission answers find their callback by id in WCGSDKMainIdCallbackMgr.
 */
using System;
using SLGGame;
using UnityEngine;

/// <summary>
/// System bridge on main protocol 5: web pages, storage size and permission answers.
/// </summary>
public class WCGSDKMainId005ProtocolMgr : WCGSingleton<WCGSDKMainId005ProtocolMgr>
{
    private const int CMD_STORAGE_SIZE_BY_PATH = 6;

    private Action<bool, long> _m_dOnStorageSizeByPath;

    public void reqStorageSizeByPath(string _path, Action<bool, long> _callback)
    {
        // One field holds the callback, so a second request before the first answer replaces the
        // first caller's callback.
        _m_dOnStorageSizeByPath = _callback;
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK((int)EWCGSdkMainProtocol.SYSTEM, CMD_STORAGE_SIZE_BY_PATH,
                                                                 new WCGSDK2GC_005_006_RetStorageSizeByPath(),
                                                                 WCGGC2SDK_005_006_ReqStorageSizeByPath.makeData(_path));
    }

    public void retStorageSizeByPath(bool _isSuc, long _size)
    {
        Action<bool, long> _callback = _m_dOnStorageSizeByPath;
        // The field is cleared before the call. A callback that starts a new request keeps its own
        // callback, and a repeated answer finds nothing.
        _m_dOnStorageSizeByPath = null;
        if (null != _callback)
        {
            _callback(_isSuc, _size);
        }
    }

    public void retStorageSize(bool _isSuc, long _size)
    {
        Debug.Log("-----sdk-storage size isSuc=" + _isSuc + " size=" + _size);
    }

    public void retOpenUrl(bool _isSuc)
    {
        Debug.Log("-----sdk-open url isSuc=" + _isSuc);
    }

    public void retShowMsgCallBack(bool _isSuc)
    {
    }

    /// <summary>
    /// The answer carries the id of the caller's callback in WCGSDKMainIdCallbackMgr.
    /// </summary>
    public void retPermessions(bool _isSuc, int _callbackId)
    {
        Action<bool> _callback = Singleton<WCGSDKMainIdCallbackMgr>.instance.popCallbackDealer(_callbackId);
        if (null != _callback)
        {
            _callback(_isSuc);
        }
    }
}
