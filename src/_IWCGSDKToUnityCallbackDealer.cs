/// <summary>
/// Dealer of a message the SDK sends on its own (no request), registered in WCGSDKProtocolMgr.
/// </summary>
public interface _IWCGSDKToUnityCallbackDealer
{
    void sdkToUnity(string _jsonStr);
}
