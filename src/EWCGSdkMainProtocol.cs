/// <summary>
/// Main protocol ids of the native SDK bridge; each has its own protocol manager (WCGSDKMainId00x).
/// </summary>
public enum EWCGSdkMainProtocol : int
{
    SAFETY_PERMISSIONS = 1,
    LOGIN = 2,
    PAY = 3,
    AD = 4,
    SYSTEM = 5,
    SDK_TO_UNITY = 6,
}
