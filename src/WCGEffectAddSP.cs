/*
 * Parses an anger-gain effect's basic_value and rate from key/value text.
 */
using System;
using TrueSync;

/// <summary>
/// Anger gain: basic_value plus rate / 10000 of the anger cap.
/// </summary>
[Serializable]
public class WCGEffectAddSP : _AWCGEffectInfo
{
    public int BasicValue;
    public int Rate;

    public override EWCGEffectType effectType { get { return EWCGEffectType.ADD_SP; } }

    public static WCGEffectAddSP readVariable(string _infoStr)
    {
        var v = WCGEffectSerializeInfo.readValues(_infoStr);
        var info = new WCGEffectAddSP();
        info.BasicValue = WCGEffectSerializeInfo.getInt(v, "basic_value");
        // Rate is stored as written, with no division here, so 2500 stays 2500.
        info.Rate = WCGEffectSerializeInfo.getInt(v, "rate");
        return info;
    }
}
