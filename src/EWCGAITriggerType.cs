/// <summary>
/// Names the kinds of AI trigger; SPECIAL is its one value.
/// </summary>
public enum EWCGAITriggerType
{
    SPECIAL,
}
