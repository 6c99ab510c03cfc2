/// <summary>
/// SDK request 002_013: Bind the account uid to a platform account.
/// </summary>
public class WCGGC2SDK_002_013_ReqThirdBind
{
    public int loginType;
    public string uid;

    public static WCGGC2SDK_002_013_ReqThirdBind makeData(WCGSDKLoginPlatformInfo _loginPlatformInfo, string _uid)
    {
        if (null == _loginPlatformInfo)
        {
            return null;
        }
        WCGGC2SDK_002_013_ReqThirdBind _req = new WCGGC2SDK_002_013_ReqThirdBind();
        _req.loginType = (int)_loginPlatformInfo.loginType;
        _req.uid = _uid;
        return _req;
    }
}
