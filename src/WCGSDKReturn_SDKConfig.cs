/// <summary>
/// Answer to the SDK config request (001_004): the device id.
/// </summary>
public class WCGSDKReturn_SDKConfig
{
    public string udid;
}
