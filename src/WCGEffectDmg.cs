/*
 * Parses a damage effect's key/value text into its damage type and the three integer weights, all
 * stored unscaled.
 */
using System;
using TrueSync;

/// <summary>
/// Damage: base_value plus the damage formula times (att_rate + pow_rate) / 10000, of dmg_type.
/// </summary>
[Serializable]
public class WCGEffectDmg : _AWCGEffectInfo
{
    public EWCGDmgType DmgType;
    public int AttRate;
    public int PowRate;
    public int BaseValue;

    public override EWCGEffectType effectType { get { return EWCGEffectType.DMG; } }

    public static WCGEffectDmg readVariable(string _infoStr)
    {
        var v = WCGEffectSerializeInfo.readValues(_infoStr);
        var info = new WCGEffectDmg();
        // PHYS is given as the default for dmg_type. The rates are kept in ten-thousandths as
        // written.
        info.DmgType = WCGEffectSerializeInfo.getEnum(v, "dmg_type", EWCGDmgType.PHYS);
        info.AttRate = WCGEffectSerializeInfo.getInt(v, "att_rate");
        info.PowRate = WCGEffectSerializeInfo.getInt(v, "pow_rate");
        info.BaseValue = WCGEffectSerializeInfo.getInt(v, "base_value");
        return info;
    }
}
