/// <summary>
/// Whether the current wave is beaten and the attackers march to the next (IsDeath) or not.
/// </summary>
public class WCGConditionBattleGroundTeamDeath : _AWCGBasicSingleCondition
{
    private bool _m_bIsDeath;

    public WCGConditionBattleGroundTeamDeath(bool _isDeath)
    {
        _m_bIsDeath = _isDeath;
    }

    public bool IsDeath { get { return _m_bIsDeath; } }

    public override EWCGSingleConditionType conditionType { get { return EWCGSingleConditionType.BattleGround_TEAM_DEATH; } }
}
