/// <summary>
/// What an effect does; its name is the &lt;effect_type&gt; of an effect list entry.
/// </summary>
public enum EWCGEffectType
{
    NONE,
    HEAL,
    DMG,
    RMV_SP,
    ADD_SP,
    ADD_BUF,
    DISPEL,
    PURIFY,
    DMG_HPPCT,
    PLAY_SFX,
    INTERRUPT,
}
