/*
 * Unique event-raising singleton with one IsPrepare flag.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [Event(false)]
    [Unique]
    [LogicAttribute]
    public class PrepareStateComponent : IComponent
    {
        public bool IsPrepare;
    }
}
