/*
 * Unique data-less flag component; only its presence in the context matters.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [Unique]
    [LogicAttribute]
    public class LoadActorsComponent : IComponent
    {
    }
}
