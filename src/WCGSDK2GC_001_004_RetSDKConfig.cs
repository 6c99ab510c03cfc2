using LitJson;

/// <summary>
/// Answer to the SDK config request. A payload that cannot be read counts as a failure with no config.
/// </summary>
public class WCGSDK2GC_001_004_RetSDKConfig : _IWCGSDKCallbackDealer
{
    public WCGSDK2GC_001_004_RetSDKConfig()
    {

    }
    public void onFail(int _errCode, string _res)
    {
        WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retSDKConfig(false, null);
    }
    public void onSuc(string _res)
    {
        WCGSDKReturn_SDKConfig _ret = string.IsNullOrEmpty(_res) ? null : JsonMapper.ToObject<WCGSDKReturn_SDKConfig>(_res);
        WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retSDKConfig(null != _ret, _ret);
    }
}
