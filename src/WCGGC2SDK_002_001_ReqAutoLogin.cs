/// <summary>
/// SDK request 002_001: Log in again with the platform's saved session.
/// </summary>
public class WCGGC2SDK_002_001_ReqAutoLogin
{
    public int loginType;

    public static WCGGC2SDK_002_001_ReqAutoLogin makeData(WCGSDKLoginPlatformInfo _loginPlatformInfo)
    {
        if (null == _loginPlatformInfo)
        {
            return null;
        }
        WCGGC2SDK_002_001_ReqAutoLogin _req = new WCGGC2SDK_002_001_ReqAutoLogin();
        _req.loginType = (int)_loginPlatformInfo.loginType;
        return _req;
    }
}
