/// <summary>
/// Two-value enum of AND and OR; AND is the default value 0.
/// </summary>
public enum EWCGJudgeChar
{
    AND,
    OR,
}
