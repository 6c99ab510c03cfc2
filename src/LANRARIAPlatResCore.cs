/// <summary>
/// The platform resource core under its other name: the same object as WCGPlatResCore.instance.
/// </summary>
public static class LANRARIAPlatResCore
{
    public static SLGGame.WCGPlatResCore instance
    {
        get { return SLGGame.WCGPlatResCore.instance; }
    }
}
