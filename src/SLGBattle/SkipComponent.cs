/*
 * A unique Meta-context component with no fields, marked for Entitas event generation.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [MetaAttribute]
    [Unique]
    [Event(false)]
    public class SkipComponent : IComponent
    {
    }
}
