/// <summary>
/// Answer to the permission request (001_001): the device language and an optional PHP config address for debugging.
/// </summary>
public class WCGSDKReturn_SDKPermessions
{
    public string language;
    public string debugFile;
}
