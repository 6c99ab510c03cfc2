/*
 * Unique event-raising singleton holding two integer counts, SeverlCombatNumber and
 * ClientCombatNumber.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle
{
    [Event(false)]
    [Unique]
    [LogicAttribute]
    public class RecordRealNumberComponent : IComponent
    {
        public int SeverlCombatNumber;
        public int ClientCombatNumber;
    }
}
