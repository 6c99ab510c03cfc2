/*
 * Parses a play-effect entry, reading only sfx_id as a long from the key/value text.
 */
using System;
using TrueSync;

/// <summary>
/// Plays the effect sfx_id on the target.
/// </summary>
[Serializable]
public class WCGEffectPlaySfx : _AWCGEffectInfo
{
    public long SfxID;

    public override EWCGEffectType effectType { get { return EWCGEffectType.PLAY_SFX; } }

    public static WCGEffectPlaySfx readVariable(string _infoStr)
    {
        var v = WCGEffectSerializeInfo.readValues(_infoStr);
        var info = new WCGEffectPlaySfx();
        info.SfxID = WCGEffectSerializeInfo.getLong(v, "sfx_id");
        return info;
    }
}
