/// <summary>
/// One payment platform of the SDK, built by WCGSDKDataMgr.loadSDKRefData.
/// </summary>
public class WCGSDKPayPlatformInfo
{
    public EWCGAppPayPlatformType payType;
    public string currency;
}
