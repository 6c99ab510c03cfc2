/// <summary>
/// Whether the actor stands on its formation place (IsArrive) or not.
/// </summary>
public class WCGConditionMoveToPos : _AWCGBasicSingleCondition
{
    private bool _m_bIsArrive;

    public WCGConditionMoveToPos(bool _isArrive)
    {
        _m_bIsArrive = _isArrive;
    }

    public bool IsArrive { get { return _m_bIsArrive; } }

    public override EWCGSingleConditionType conditionType { get { return EWCGSingleConditionType.BattleGround_Formation_Pos; } }
}
