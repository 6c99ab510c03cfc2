/*
 * Queued creation data. CreateActorCommandSystem removes it and turns this same entity into the
 * actor.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [LogicAttribute]
    public class CreateActorCommandComponent : IComponent
    {
        public ActorCreateInfo ActorCreateInfo;
    }
}
