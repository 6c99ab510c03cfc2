/*
 * Unique event-raising singleton with one flag, IsCanCastSkill.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [Event(false)]
    [Unique]
    [LogicAttribute]
    public class SkillReleaseSwitchComponent : IComponent
    {
        public bool IsCanCastSkill;
    }
}
