/// <summary>
/// Callback with a logic entity and an IsCanCastSkill flag.
/// </summary>
public interface ISkillReleaseSwitchListener
{
    void OnSkillReleaseSwitch(LogicEntity entity, bool IsCanCastSkill);
}
