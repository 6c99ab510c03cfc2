/// <summary>
/// SDK request 002_002: Log in with a platform (guest, Google, Facebook).
/// </summary>
public class WCGGC2SDK_002_002_ReqLogin
{
    public int loginType;

    public static WCGGC2SDK_002_002_ReqLogin makeData(WCGSDKLoginPlatformInfo _loginPlatformInfo)
    {
        if (null == _loginPlatformInfo)
        {
            return null;
        }
        WCGGC2SDK_002_002_ReqLogin _req = new WCGGC2SDK_002_002_ReqLogin();
        _req.loginType = (int)_loginPlatformInfo.loginType;
        return _req;
    }
}
