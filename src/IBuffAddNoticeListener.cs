/*
 * Callback with caster and injured ids, skill, buff id, Effect row, FP start and duration, and a
 * cast flag.
 */
using TrueSync;

public interface IBuffAddNoticeListener
{
    void OnBuffAddNotice(LogicEntity entity, uint CastInstanceId, uint InjuredInstanceId, int SkillID, long BuffID, SLGGame.RefData.Effect EffectInfo, FP StartTime, FP DurationTime, bool IsCastSkill);
}
