/*
 * Event-raising record of one heal: amount, skill, healer and healed instance ids, tip type, and
 * whether a skill cast caused it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle
{
    [LogicAttribute]
    [Event(false)]
    public class HealComponent : IComponent
    {
        public FP HealValue;
        public int SkillID;
        public uint AttackInstanceId;
        public uint InjuredInstanceId;
        public EWCGSpecialHurtTipType HurtTipType;
        public bool IsCastSkill;
    }
}
