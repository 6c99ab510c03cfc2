/*
 * A logic component carrying a single IsOnPlace boolean for each entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [LogicAttribute]
    public class ActorOnPlaceMarkComponent : IComponent
    {
        public bool IsOnPlace;
    }
}
