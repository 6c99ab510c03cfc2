/*
 * Holds one fixed-point value, CurLimit, for an entity's HP limit.
 */
using Entitas;
using JetBrains.Annotations;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle
{
    [LogicAttribute]
    public class HPLimitComponent : IComponent
    {
        public FP CurLimit;
    }
}
