/// <summary>
/// One login platform offered on the SDK login window, built by WCGSDKDataMgr.loadSDKRefData.
/// </summary>
public class WCGSDKLoginPlatformInfo
{
    public EWCGAppLoginPlatformType loginType;
    public string loginName;
    public WCGGTextureIndex loginIcon;
    // PHP address of the direct guest login (GuestLogin)
    public string loginSignUrl;
    public string adfrom1;
    public string adfrom2;
}
