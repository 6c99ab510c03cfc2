/*
 * An interrupt effect has no parameters, so readVariable ignores its text.
 */
using System;

/// <summary>
/// Interrupts the target's cast.
/// </summary>
[Serializable]
public class WCGEffectInterrupt : _AWCGEffectInfo
{
    public override EWCGEffectType effectType { get { return EWCGEffectType.INTERRUPT; } }

    public static WCGEffectInterrupt readVariable(string _infoStr)
    {
        return new WCGEffectInterrupt();
    }
}
