/// <summary>
/// What a heal is based on: an attribute, the caster's last skill damage, or the troop formula.
/// </summary>
public enum EffectGistType
{
    Attribute,
    Damage,
    Formula,
}
