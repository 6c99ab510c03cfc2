/*
 * Callback with a logic entity, a hero instance id and an FP AngerVale.
 */
using TrueSync;

public interface IAngerSkillChgListener
{
    void OnAngerSkillChg(LogicEntity entity, uint HeroInstanceId, FP AngerVale);
}
