/*
 * Stores a direction as three separate fixed-point values x, y and z rather than as one TSVector.
 */
using Entitas;
using JetBrains.Annotations;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle
{
    [LogicAttribute]
    public class DirectionComponent:IComponent
    {
        public FP x;
        public FP y;
        public FP z;
    }
}
