/*
 * HeroSkillStateEventSystem passes each added component's status and hero instance id here.
 */
using SLGBattle;

public interface IHeroSkillStateListener
{
    void OnHeroSkillState(LogicEntity entity, HeroSkillState HeroSkillStatus, uint HeroInstanceID);
}
