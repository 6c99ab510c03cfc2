/// <summary>
/// What a condition group holds: one condition (Single) or child groups (Group).
/// </summary>
public class WCGSingleConditionObj
{
    public EWCGConditionObjType conditionType;
    public _AWCGBasicSingleCondition condition;

    public WCGSingleConditionObj(EWCGConditionObjType _type, _AWCGBasicSingleCondition _condition)
    {
        conditionType = _type;
        condition = _condition;
    }
}
