/*
 * A field-less logic component: having it is the whole signal.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [LogicAttribute]
    [Event(false)]
    public class ActorDeadComponent : IComponent
    {
    }
}
