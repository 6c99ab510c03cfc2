
/*
 * Player skill phases: None, started, then over, valued 0 to 2.
 */
namespace SLGBattle
{
    public enum PlayerSkillState
    {
        None,
        PlayerSkillStart,
        PlayerSkillOver,
    }
}
