/*
 * Callback with FP cast time, duration and hit delay, plus a hit flag.
 */
using TrueSync;

public interface IPlayerSkillListener
{
    void OnPlayerSkill(LogicEntity entity, FP CastTime, FP Duration, FP HitDelay, bool IsHited);
}
