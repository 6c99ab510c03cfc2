/// <summary>
/// SDK request 002_012: Bind the logged-in guest account to a platform account even if that account is bound elsewhere.
/// </summary>
public class WCGGC2SDK_002_012_ReqForcedBindGuest
{
    public int loginType;

    public static WCGGC2SDK_002_012_ReqForcedBindGuest makeData(WCGSDKLoginPlatformInfo _loginPlatformInfo)
    {
        if (null == _loginPlatformInfo)
        {
            return null;
        }
        WCGGC2SDK_002_012_ReqForcedBindGuest _req = new WCGGC2SDK_002_012_ReqForcedBindGuest();
        _req.loginType = (int)_loginPlatformInfo.loginType;
        return _req;
    }
}
