/*
 * Turns an effect string into a purify effect: readVariable reads the string's values through
 * WCGEffectSerializeInfo and copies buff_lvl and buff_num into public fields.
 */
using System;
using TrueSync;

/// <summary>
/// Removes up to buff_num (-1: all) debuffs below group level buff_lvl.
/// </summary>
[Serializable]
public class WCGEffectPurify : _AWCGEffectInfo
{
    public int BuffLvl;
    public int BuffNum;

    public override EWCGEffectType effectType { get { return EWCGEffectType.PURIFY; } }

    public static WCGEffectPurify readVariable(string _infoStr)
    {
        // The same two keys as a dispel are read, each into its own field.
        var v = WCGEffectSerializeInfo.readValues(_infoStr);
        var info = new WCGEffectPurify();
        info.BuffLvl = WCGEffectSerializeInfo.getInt(v, "buff_lvl");
        info.BuffNum = WCGEffectSerializeInfo.getInt(v, "buff_num");
        return info;
    }
}
