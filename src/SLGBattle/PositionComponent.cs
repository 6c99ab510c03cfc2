/*
 * Holds an entity's current 2D position, a 3D counterpart and the previous 2D position, all in
 * fixed-point TrueSync types.
 */
using Entitas;
using JetBrains.Annotations;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle
{
    /// <summary>
    /// 位置组件
    /// </summary>
    [LogicAttribute]
    public sealed class PositionComponent : IComponent
    {
        public TrueSync.TSVector2 value;
        public TSVector PosV3;
        public TrueSync.TSVector2 OldValue;
    }
}
