/// <summary>
/// Answer to the SDK init request; only the outcome is forwarded.
/// </summary>
public class WCGSDK2GC_001_002_RetInitSDK : _IWCGSDKCallbackDealer
{
    public WCGSDK2GC_001_002_RetInitSDK()
    {

    }
    public void onFail(int _errCode, string _res)
    {
        WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retInitSDK(false);
    }
    public void onSuc(string _res)
    {
        WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retInitSDK(true);
    }
}
