/// <summary>
/// Operating system of the device the client runs on.
/// </summary>
public enum EWCGDeviceOSType : int
{
    Android = 0,
    IOS = 1,
    PC = 2,
}
