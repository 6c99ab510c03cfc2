/*
 * Hero skill phases: None, started, then over, valued 0 to 2.
 */
namespace SLGBattle
{
    public enum HeroSkillState
    {
        None,
        HeroSkillStart,
        HeroSkillOver,
    }
}
