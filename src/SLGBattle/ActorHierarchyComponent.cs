/*
 * Unique logic component, one per context in Entitas, holding a hero instance id and a layer.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [LogicAttribute]
    [Unique]
    [Event(false)]
    public class ActorHierarchyComponent : IComponent
    {
        public uint HeroInstanceId;
        public int Layer;
    }
}
