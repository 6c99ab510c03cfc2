/*
 * Callback for a skill: level data, FP timings, hit flag, owner and target ids, bullet, hurt tip
 * and facing.
 */
using SLGBattle;
using TrueSync;

public interface ISkillListener
{
    void OnSkill(LogicEntity entity, SkillLevelData SkillLevelRef, FP CastTime, FP Duration, FP HitDelay, bool IsHited, uint OwerInstanceId, uint TargetInstanceId, int BulletId, EWCGSpecialHurtTipType HurtTipType, bool IsCastSkill, TSVector Towards);
}
