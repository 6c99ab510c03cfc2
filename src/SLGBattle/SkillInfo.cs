/*
 * A logic-context component with no fields; only its presence on an entity counts.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [LogicAttribute]
    public class SkillInfo : IComponent
    {
    }
}
