/*
 * Unique event-raising singleton with an on/off flag and an FP open time for the defender.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle
{
    [Event(false)]
    [Unique]
    [LogicAttribute]
    public class DefenderGSSwitchComponent : IComponent
    {
        public bool IsDefenderGSOpen;
        public FP DefenderOpenTime;
    }
}
