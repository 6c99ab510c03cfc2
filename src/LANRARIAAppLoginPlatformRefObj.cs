using System;
using GarvaFen;

/// <summary>
/// One row of the platform's login table: a login type and its icon on the SDK login window.
/// </summary>
[Serializable]
public class LANRARIAAppLoginPlatformRefObj : _IALBasicRefObj
{
    public int loginType;
    public WCGGTextureIndex icon;

    public long _refId
    {
        get { return loginType; }
    }
}
