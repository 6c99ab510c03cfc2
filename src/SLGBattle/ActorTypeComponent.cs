/*
 * Logic component storing the actor type, indexed so entities can be looked up by type.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [LogicAttribute]
    public class ActorTypeComponent : IComponent
    {
        [EntityIndex]
        public SLGGame.RefData.EnumActorType Value;
    }
}
