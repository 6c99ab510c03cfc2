/*
 * Flag component with no data: an entity either has it or not.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [LogicAttribute]
    public class ForceAttackComponent : IComponent
    {
    }
}
