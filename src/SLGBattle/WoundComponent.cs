/*
 * One hit on a logic entity: fixed-point damage, the skill and effect row, the attacker and
 * injured instance ids, the attacker's ref id and the tip type, marked for Entitas event
 * generation.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle
{
    [LogicAttribute]
    [Event(false)]
    public class WoundComponent : IComponent
    {
        public FP DamageValue;
        public int SkillID;
        public SLGGame.RefData.Effect EffectData;
        public uint AttackInstanceId;
        public uint InjuredInstanceId;
        public int AttackInRefID;
        public EWCGSpecialHurtTipType HurtTipType;
    }
}
