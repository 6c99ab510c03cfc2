/// <summary>
/// Dealer of the SDK's answer to one request sent by WCGSDKAccessMgr.connectUnityToSDK.
/// </summary>
public interface _IWCGSDKCallbackDealer
{
    void onSuc(string _res);
    void onFail(int _errCode, string _res);
}
