using LitJson;
using UnityEngine;

/// <summary>
/// Receives the native SDK's messages (UnitySendMessage to this object): answers to requests in
/// sdkCallBack, messages sent by the SDK on its own in sdkToUnity.
/// </summary>
public class WCGUnitySDKAccess : MonoBehaviour
{
    private static string _g_objName = string.Empty;

    /// <summary>
    /// Name of the object the SDK sends to; it travels with every request.
    /// </summary>
    public static string objName
    {
        get { return _g_objName; }
    }

    private void Awake()
    {
        _g_objName = gameObject.name;
    }

    // {"mainId":2,"subId":2,"callbackId":5,"isSuc":1,"errCode":0,"res":"{...}"}
    public void sdkCallBack(string _jsonStr)
    {
        WCGSDKCallBackMsg _msg = JsonMapper.ToObject<WCGSDKCallBackMsg>(_jsonStr);
        if (null == _msg)
        {
            return;
        }
        _IWCGSDKCallbackDealer _dealer = WCGSingleton<WCGSDKAccessMgr>.instance.popCallbackDealer(_msg.callbackId);
        if (null == _dealer)
        {
            return;
        }
        if (_msg.isSuc == 1)
        {
            _dealer.onSuc(_msg.res);
        }
        else
        {
            _dealer.onFail(_msg.errCode, _msg.res);
        }
    }

    // {"mainId":6,"subId":1,"data":"{...}"}
    public void sdkToUnity(string _jsonStr)
    {
        WCGSDKToUnityMsg _msg = JsonMapper.ToObject<WCGSDKToUnityMsg>(_jsonStr);
        if (null == _msg)
        {
            return;
        }
        _IWCGSDKToUnityCallbackDealer _dealer = WCGSingleton<WCGSDKProtocolMgr>.instance.getToUnityDealer(_msg.mainId, _msg.subId);
        if (null == _dealer)
        {
            Debug.LogWarningFormat("-----sdk-no dealer for sdk message {0}_{1}", _msg.mainId, _msg.subId);
            return;
        }
        _dealer.sdkToUnity(_msg.data);
    }

    private class WCGSDKCallBackMsg
    {
        public int mainId;
        public int subId;
        public int callbackId;
        public int isSuc;
        public int errCode;
        public string res;
    }

    private class WCGSDKToUnityMsg
    {
        public int mainId;
        public int subId;
        public string data;
    }
}
