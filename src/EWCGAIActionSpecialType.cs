/// <summary>
/// What an AI node does (ActorAISystem.DealNodeAI).
/// </summary>
public enum EWCGAIActionSpecialType
{
    NONE,
    MOV_TEAM_RESERVEPOS,
    ACTIVE_SKILL,
    MOV_NEXT_BATTLEPOS,
    DEFAULT_ATK_OK,
}
