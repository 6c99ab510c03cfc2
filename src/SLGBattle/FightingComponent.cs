/*
 * Data-less flag component; only its presence on an entity carries meaning.
 */
using Entitas;
using JetBrains.Annotations;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [LogicAttribute]
    public class FightingComponent : IComponent
    {
    }
}
