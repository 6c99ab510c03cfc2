/*
 * Data-less flag component; its presence on an entity is its only content.
 */
using Entitas;
using JetBrains.Annotations;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [LogicAttribute]
    public class AiEnableComponent : IComponent
    {
    }
}
