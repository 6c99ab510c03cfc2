/*
 * Unique event-raising singleton with an on/off flag and an FP open time for the attacker.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle
{
    [Event(false)]
    [Unique]
    [LogicAttribute]
    public class AttackerGSSwitchComponent : IComponent
    {
        public bool IsAttackerGSOpen;
        public FP AttackerOpenTime;
    }
}
