/// <summary>
/// Two-value enum of Single and Group; Single is the default value 0.
/// </summary>
public enum EWCGConditionObjType
{
    Single,
    Group,
}
