/*
 * Callback for a delayed skill effect: skill, caster, FP cast time and delay, target ids,
 * serialized effects, Effect row, hit, cast-skill and hurt-tip values.
 */
using SLGBattle;
using TrueSync;
using System.Collections.Generic;

public interface IDelaySkillEffectListener
{
    void OnDelaySkillEffect(LogicEntity entity, int SkillID, uint CasterID, FP CastTime, FP EffectDelayTime, List<uint> TargetInstanceList, List<WCGEffectSerializeInfo> EffectInfoList, SLGGame.RefData.Effect EffectObj, bool IsHited, bool IsCastSkill, EWCGSpecialHurtTipType HurtTipType);
}
