/*
 * Declares the movement and lifecycle components: an RVO move linking mover, target and keep
 * distance, and a begin/target point pair. There is also an event-raising target-follow record,
 * data-less mover and move-complete flags, a destroy request carrying a delay, and a
 * destroy-complete flag.
 */
using Entitas;
using JetBrains.Annotations;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle
{
    //RVO 移动组件
    [LogicAttribute]
    public class RVOMoveComponent : IComponent
    {
        public uint MoveActorID;
        public uint TargetID;
        public FP KeepDis;
    }

    [LogicAttribute]
    public class MoveComponent : IComponent
    {
        public TrueSync.TSVector2 Begin;
        public TrueSync.TSVector2 Target;
    }

    [LogicAttribute]
    [Event(false)]
    public class MoveTargetComponent : IComponent
    {
        /// <summary>
        /// Refers to both ends of the move by actor id instead of holding points as MoveComponent
        /// does.
        /// </summary>
        public uint BeginID;
        public uint TargetID;
        public FP KeepDis;
    }

    [LogicAttribute]
    public class MoverComponent : IComponent
    {
    }


    /// <summary>
    /// 移动完成
    /// </summary>
    [LogicAttribute]
    [Event(true)]
    public class MoveCompleteComponent : IComponent
    {
    }

    [LogicAttribute]
    public class NeedDestroyComponent : IComponent
    {
        /// <summary>
        /// Fixed-point delay kept with the destroy request.
        /// </summary>
        public FP DelayTime;
    }

    [LogicAttribute]
    public class DestroyCompleteComponent : IComponent
    {
    }
}
