/*
 * Event component naming, by instance id, the attacker and the actor that dodged.
 */
using Entitas;
using JetBrains.Annotations;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle
{
    // 闪躲过通知组件
    [Event(false)]
    [LogicAttribute]
    public class DodgeNoticeComponent : IComponent
    {
        public uint AttackerId;
        public uint DodgersId;
    }
}
