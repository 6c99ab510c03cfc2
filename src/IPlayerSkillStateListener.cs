/*
 * Callback with a logic entity, a PlayerSkillState and a skill id.
 */
using SLGBattle;

public interface IPlayerSkillStateListener
{
    void OnPlayerSkillState(LogicEntity entity, PlayerSkillState PlayerSkillStatus, int SkillID);
}
