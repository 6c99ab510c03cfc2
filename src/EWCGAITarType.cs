/// <summary>
/// Names AI target kinds; NEAR_TAR_S_COND, the first, is the default value 0.
/// </summary>
public enum EWCGAITarType
{
    NEAR_TAR_S_COND,
    SPECIAL,
}
