/*
 * Event component for a skill effect played later. It holds the skill, the caster, the cast time
 * and delay, the target instance ids, the serialized effect info, the Effect object, a hit flag, a
 * cast-skill flag and the hurt tip type.
 */
using Entitas;
using JetBrains.Annotations;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;
using SLGGame.RefData;
using TrueSync;

namespace SLGBattle
{
    [Event(false)]
    [LogicAttribute]
    public class DelaySkillEffectComponent : IComponent
    {
        public int SkillID;//技能ID
        public uint CasterID;
        public FP CastTime;
        public FP EffectDelayTime;//特效播放滞后时间
        public List<uint> TargetInstanceList;
        public List<WCGEffectSerializeInfo> EffectInfoList;
        public Effect EffectObj;
        public bool IsHited;
        public bool IsCastSkill;
        public EWCGSpecialHurtTipType HurtTipType;
    }
}
