/*
 * Parses an anger-loss effect's basic_value and rate from key/value text.
 */
using System;
using TrueSync;

/// <summary>
/// Anger loss: basic_value plus rate / 10000 of the anger cap.
/// </summary>
[Serializable]
public class WCGEffectRemoveSP : _AWCGEffectInfo
{
    public int BasicValue;
    public int Rate;

    public override EWCGEffectType effectType { get { return EWCGEffectType.RMV_SP; } }

    public static WCGEffectRemoveSP readVariable(string _infoStr)
    {
        var v = WCGEffectSerializeInfo.readValues(_infoStr);
        var info = new WCGEffectRemoveSP();
        info.BasicValue = WCGEffectSerializeInfo.getInt(v, "basic_value");
        // Rate is stored unscaled, in the same ten-thousandths as the text.
        info.Rate = WCGEffectSerializeInfo.getInt(v, "rate");
        return info;
    }
}
