/// <summary>
/// Answer to the SDK update request; only the outcome is forwarded.
/// </summary>
public class WCGSDK2GC_001_003_RetUpdateSDK : _IWCGSDKCallbackDealer
{
    public WCGSDK2GC_001_003_RetUpdateSDK()
    {

    }
    public void onFail(int _errCode, string _res)
    {
        WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retUpdateSDK(false);
    }
    public void onSuc(string _res)
    {
        WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retUpdateSDK(true);
    }
}
