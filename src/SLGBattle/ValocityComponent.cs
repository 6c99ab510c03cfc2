/*
 * A logic-context component with a fixed-point value and coefficient, marked for Entitas event
 * generation.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle
{
    [LogicAttribute]
    [Event(true)]
    public class ValocityComponent : IComponent
    {
        public FP Value;
        public FP Coefficient;
    }
}
