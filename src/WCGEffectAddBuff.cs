/*
 * Parses a buff effect's key/value text into a buff id and a duration.
 */
using System;
using TrueSync;

/// <summary>
/// A buff from the Buff table (buff_id) for buff_time milliseconds.
/// </summary>
[Serializable]
public class WCGEffectAddBuff : _AWCGEffectInfo
{
    public long BuffID;
    public FP BuffTime;

    public override EWCGEffectType effectType { get { return EWCGEffectType.ADD_BUF; } }

    public static WCGEffectAddBuff readVariable(string _infoStr)
    {
        var v = WCGEffectSerializeInfo.readValues(_infoStr);
        var info = new WCGEffectAddBuff();
        info.BuffID = WCGEffectSerializeInfo.getLong(v, "buff_id");
        // The cast to FP comes before the division so fractions survive: 1500 ms gives 1.5, not 1.
        info.BuffTime = (FP)WCGEffectSerializeInfo.getInt(v, "buff_time") / 1000;
        return info;
    }
}
