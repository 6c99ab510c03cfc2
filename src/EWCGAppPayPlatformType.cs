/// <summary>
/// Payment platforms of the SDK.
/// </summary>
public enum EWCGAppPayPlatformType : int
{
    NONE = 0,
    APPSTORE = 1,
    GOOGLE = 2,
}
