/// <summary>
/// Whose values an effect reads: the target's (TAR) or the caster's (INS).
/// </summary>
public enum EWCGEffectTargetType
{
    TAR,
    INS,
}
