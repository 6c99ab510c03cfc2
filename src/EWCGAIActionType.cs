/// <summary>
/// Names the kinds of AI action; SPECIAL is its one value.
/// </summary>
public enum EWCGAIActionType
{
    SPECIAL,
}
