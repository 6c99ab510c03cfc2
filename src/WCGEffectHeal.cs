/*
 * Parses a heal effect's key/value text into the gist, the target and attribute selectors, a
 * damage type and two integer weights.
 */
using System;
using TrueSync;

/// <summary>
/// Heal: base_value plus pow_rate / 10000 of what gist_type names (an attribute, the last skill damage, or the troop formula).
/// </summary>
[Serializable]
public class WCGEffectHeal : _AWCGEffectInfo
{
    public EffectGistType GistType;
    public EWCGEffectTargetType TargetType;
    public SLGGame.RefData.EnumAttribute AttributeType;
    public EWCGDmgType DmgType;
    public int PowRate;
    public int BaseValue;

    public override EWCGEffectType effectType { get { return EWCGEffectType.HEAL; } }

    public static WCGEffectHeal readVariable(string _infoStr)
    {
        var v = WCGEffectSerializeInfo.readValues(_infoStr);
        var info = new WCGEffectHeal();
        // Each enum read passes its own default: Attribute for gist_type, TAR for target_type,
        // None for attribute_type and NONE for dmg_type. PowRate stays in ten-thousandths as
        // written, so 5000 means half.
        info.GistType = WCGEffectSerializeInfo.getEnum(v, "gist_type", EffectGistType.Attribute);
        info.TargetType = WCGEffectSerializeInfo.getEnum(v, "target_type", EWCGEffectTargetType.TAR);
        info.AttributeType = WCGEffectSerializeInfo.getEnum(v, "attribute_type", SLGGame.RefData.EnumAttribute.None);
        info.DmgType = WCGEffectSerializeInfo.getEnum(v, "dmg_type", EWCGDmgType.NONE);
        info.PowRate = WCGEffectSerializeInfo.getInt(v, "pow_rate");
        info.BaseValue = WCGEffectSerializeInfo.getInt(v, "base_value");
        return info;
    }
}
