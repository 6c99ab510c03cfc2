/*
 * The battle's unique logic-context clock, held in TrueSync FP fixed-point values so the timing
 * arithmetic comes out the same on every platform.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle
{
    [LogicAttribute]
    [Unique]
    public class TimeComponent : IComponent
    {
        public FP BattleStartTime;
        public FP FrameCount;
        public FP DeltaTime;
        public FP Time;
        public bool simulation;
        public FP RealTime;
        public FP BattleMaxDuration;
    }
}
