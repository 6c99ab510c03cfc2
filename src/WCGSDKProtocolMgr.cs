using System.Collections.Generic;

/// <summary>
/// Registry of the dealers for the messages the SDK sends on its own, by main and sub protocol.
/// </summary>
public class WCGSDKProtocolMgr : WCGSingleton<WCGSDKProtocolMgr>
{
    private Dictionary<int, _IWCGSDKToUnityCallbackDealer> _m_dicToUnityDealer = new Dictionary<int, _IWCGSDKToUnityCallbackDealer>();

    public void regSDKProtocol()
    {
        _regToUnityDealer((int)EWCGSdkMainProtocol.SDK_TO_UNITY, 1, new WCGSDK2GC_006_001_RetADMechanistPHP());
    }

    public _IWCGSDKToUnityCallbackDealer getToUnityDealer(int _mainId, int _subId)
    {
        _IWCGSDKToUnityCallbackDealer _dealer = null;
        _m_dicToUnityDealer.TryGetValue(_mainId * 1000 + _subId, out _dealer);
        return _dealer;
    }

    private void _regToUnityDealer(int _mainId, int _subId, _IWCGSDKToUnityCallbackDealer _dealer)
    {
        _m_dicToUnityDealer[_mainId * 1000 + _subId] = _dealer;
    }
}
