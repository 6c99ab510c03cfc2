/// <summary>
/// The conditions an AI node can test (ActorAISystem.IsConditionEnable).
/// </summary>
public enum EWCGSingleConditionType
{
    BattleGround_Formation_Pos,
    BattleGround_TEAM_RESERVEPOS,
    BattleGround_TEAM_DEATH,
    V_RNG,
    ACT_TYPE,
}
