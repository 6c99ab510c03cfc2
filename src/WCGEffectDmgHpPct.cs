using System;
using TrueSync;

/// <summary>
/// Damage of att_rate / 10000 of the target's current hp, at most max_value.
/// </summary>
[Serializable]
public class WCGEffectDmgHpPct : _AWCGEffectInfo
{
    public int AttRate;
    public int MaxVale;

    public override EWCGEffectType effectType { get { return EWCGEffectType.DMG_HPPCT; } }

    public static WCGEffectDmgHpPct readVariable(string _infoStr)
    {
        var v = WCGEffectSerializeInfo.readValues(_infoStr);
        var info = new WCGEffectDmgHpPct();
        info.AttRate = WCGEffectSerializeInfo.getInt(v, "att_rate");
        info.MaxVale = WCGEffectSerializeInfo.getInt(v, "max_value");
        return info;
    }
}
