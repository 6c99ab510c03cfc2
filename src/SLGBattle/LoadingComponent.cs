/*
 * Unique singleton with a float Progress value, not an FP, and an IsDone flag.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [Unique]
    [LogicAttribute]
    public class LoadingComponent : IComponent
    {
        public float Progress;
        public bool IsDone;
    }
}
