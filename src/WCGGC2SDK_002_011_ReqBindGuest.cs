/// <summary>
/// SDK request 002_011: Bind the logged-in guest account to a platform account.
/// </summary>
public class WCGGC2SDK_002_011_ReqBindGuest
{
    public int loginType;

    public static WCGGC2SDK_002_011_ReqBindGuest makeData(WCGSDKLoginPlatformInfo _loginPlatformInfo)
    {
        if (null == _loginPlatformInfo)
        {
            return null;
        }
        WCGGC2SDK_002_011_ReqBindGuest _req = new WCGGC2SDK_002_011_ReqBindGuest();
        _req.loginType = (int)_loginPlatformInfo.loginType;
        return _req;
    }
}
