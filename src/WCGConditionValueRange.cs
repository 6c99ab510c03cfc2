/// <summary>
/// Whether the actor's anger lies in a range, written "V_RNG:min:max".
/// </summary>
public class WCGConditionValueRange : _AWCGBasicSingleCondition
{
    private WCGIntRange _m_range;

    public WCGConditionValueRange(WCGIntRange _range)
    {
        _m_range = _range;
    }

    public WCGIntRange ValueRange { get { return _m_range; } }

    public override EWCGSingleConditionType conditionType { get { return EWCGSingleConditionType.V_RNG; } }
}
