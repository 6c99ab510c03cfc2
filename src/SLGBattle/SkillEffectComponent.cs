/*
 * Event component naming a caster, an effect target and an effect id, plus whether the effect came
 * from a cast skill.
 */
using Entitas;
using JetBrains.Annotations;
using Entitas.CodeGeneration.Attributes;
using SLGGame.RefData;

namespace SLGBattle
{
    // 特效
    [Logic]
    [Event(false)]
    public class SkillEffectComponent : IComponent
    {
        public uint CasterID;
        public uint EffectTargetID;
        public long SfxID;//特效ID
        public bool IsCastSkill;
    }
}
