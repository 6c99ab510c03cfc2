/// <summary>
/// Whether the actor stands on its reserve place behind its hero (IsArrive) or not.
/// </summary>
public class WCGConditionBattleTeamReservePos : _AWCGBasicSingleCondition
{
    private bool _m_bIsArrive;

    public WCGConditionBattleTeamReservePos(bool _isArrive)
    {
        _m_bIsArrive = _isArrive;
    }

    public bool IsArrive { get { return _m_bIsArrive; } }

    public override EWCGSingleConditionType conditionType { get { return EWCGSingleConditionType.BattleGround_TEAM_RESERVEPOS; } }
}
