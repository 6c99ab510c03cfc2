/*
 * Unique event-raising singleton storing the battle's current BattleProces value.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [Event(false)]
    [Unique]
    [LogicAttribute]
    public class BattleProcesComponent : IComponent
    {
        public BattleProces BattleProceType;
    }
}
