/*
 * A unique Meta-context component with no fields; only its presence carries meaning.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [MetaAttribute]
    [Unique]
    public class ReplayComponent : IComponent
    {
    }
}
