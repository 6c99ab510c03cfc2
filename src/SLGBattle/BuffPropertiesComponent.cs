/*
 * Per-hero buff property totals, at most one entity per hero instance id through the primary
 * entity index.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [LogicAttribute]
    public class BuffPropertiesComponent : IComponent
    {
        [PrimaryEntityIndex]
        public uint HeroInstanceId;
        public ActorProperties BuffActorProperties;
    }
}
