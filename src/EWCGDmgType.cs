/// <summary>
/// Damage kinds: PHYS and MAGIC meet their own defences and immunities, HOLY deals its base value.
/// </summary>
public enum EWCGDmgType
{
    NONE,
    PHYS,
    MAGIC,
    HOLY,
}
