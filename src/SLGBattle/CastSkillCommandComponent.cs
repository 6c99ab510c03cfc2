/*
 * Asks the hero with this instance id to cast this skill; CastSkillCommandSystem consumes it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [LogicAttribute]
    public class CastSkillCommandComponent : IComponent
    {
        public uint ActorInstanceId;
        public int SkillId;
    }
}
