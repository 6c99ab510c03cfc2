/*
 * One side's request to release a player skill; PlayerSkillCommandSystem consumes it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [LogicAttribute]
    public class PlayerSkillCommandComponent : IComponent
    {
        public Comp PlayerComp;
        public PlayerSkillInfo SkillInfo;
    }
}
